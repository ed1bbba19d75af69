using UnityEngine;
using UnityEngine.UI;

public class Wallend : MonoBehaviour
{

    public Slider BossUiSlider;
    public GameObject wall; 
    public ParticleSystem edgs;
    public Animator wallAnim;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
   
    void Update()
    {
        // Checked every frame; the trigger is re-sent for as long as the value stays at zero.
        if(BossUiSlider.value <= 0)
        {
        wall.SetActive(false);
        wallAnim.SetTrigger("OpenDoor");
        } 
    }

    private void CreateEffact()
   {
      edgs.Play();
   }




}
