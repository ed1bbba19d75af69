/*
 * Makes a UI element a hold-to-confirm button. While the pointer is held, the hold time builds up
 * and fills fillImage. When it reaches requiredHoldTime, onLongClick fires, the scene with build
 * index 32 loads and the state resets. Letting go early sets the timer and the fill back to zero.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;


public class LongClickButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool pointerDown;
    public Animator ShowLoadS;

    SceneSwitch sceneSwitch;
    private float pointerDownTimer;
    public float requiredHoldTime;

    public UnityEvent onLongClick;

    public Image fillImage;

    private void Start()
    {
        // Start replaces any Animator set in the inspector with the one on this object.
        ShowLoadS = GetComponent<Animator>();
    }

    public void OnPointerDown(PointerEventData eventData) {

        pointerDown = true;
        Debug.Log("OnPointerDown");
    }
       
      

    public void OnPointerUp(PointerEventData eventData) {
        Reset();
        Debug.Log("OnPointerUp");
    }

    private void Update()
    {
        
        if (pointerDown)
        {
            
            pointerDownTimer += Time.deltaTime;

            if (pointerDownTimer >= requiredHoldTime)
            {
                if (onLongClick != null)
                    onLongClick.Invoke();

               SceneManager.LoadScene(32);

                 Reset();
            }
            // This runs after Reset on completion, so the fill then shows zero. For example, 0.5 s
            // held of a 2 s requirement gives a fill of 0.25.
            fillImage.fillAmount = pointerDownTimer / requiredHoldTime;
        }
    }

    private void Reset()
    {
        pointerDown = false;
        pointerDownTimer = 0;
        fillImage.fillAmount = pointerDownTimer / requiredHoldTime;
    }


}
