/*
 * Holds a monster's audio sources, each with a private method that plays it. Two of these methods
 * also shake the camera through the shared CinemachineShake instance, both with the arguments 5
 * and 0.1.
 */
using UnityEngine;

public class MonsterSounds : MonoBehaviour
{
    public AudioSource Steps;
    public AudioSource Screem;
    public AudioSource goesDown;
    public AudioSource music;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void CreateSteps()
    {
        Steps.Play();
        CinemachineShake.Instance.ShakeCamera(5f, .1f);
    }

    private void CreateScreem()
    {
        Screem.Play();
    }
    private void CreateDown()
    {
        goesDown.Play();
    }
    private void CreatDownShke()
    {
        CinemachineShake.Instance.ShakeCamera(5f, .1f);
    }
    private void Createmusicly()
    {
        music.Play();
    }
}
