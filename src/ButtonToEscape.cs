/*
 * Lets the player break free by pressing Attack again and again. Each press plays a sound and
 * particles and raises the slider by 10, and Update turns the slider value into animation
 * triggers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;

public class ButtonToEscape : MonoBehaviour
{
    public Slider Slider;
    public Animator PlayerAnim;
    private PlayerControls controls;

    public ParticleSystem effact;
    public AudioSource PowerSound;


    private void Awake()
    {

        controls = new PlayerControls();
        // The Gameplay map delivers this only while this component is enabled, through OnEnable
        // and OnDisable.
        controls.Gameplay.Attack.performed += ctx => Escape();

    }
    void Start()
    {
        Slider.value = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Uses exact values: the first press reaches 10 and sets "Escape", and ten presses reach
        // 100, which sets "PlayerFall" and destroys this object.
        if(Slider.value == 10)
        {
            PlayerAnim.SetTrigger("Escape");
        }
        else if(Slider.value == 100) {
            PlayerAnim.SetTrigger("PlayerFall");
            Destroy(gameObject);
        }
    }

    public void Escape() {
        PowerSound.Play();
        Slider.value = Slider.value + 10;
        effact.Play();
    }

    private void OnEnable()
    {
        controls.Gameplay.Enable();
    }
    private void OnDisable()
    {
        controls.Gameplay.Disable();
    }
}
