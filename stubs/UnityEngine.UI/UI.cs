// Stand-in for Unity's UI, event system and events (UnityEngine.UI, UnityEngine.EventSystems,
// UnityEngine.Events): the components keep their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour { }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public float fillAmount = 1;
    }

    public class Selectable : Behaviour { }

    /// <summary>A value kept within minValue..maxValue, as Unity's slider keeps it.</summary>
    public class Slider : Selectable
    {
        public float minValue = 0, maxValue = 1;
        [SerializeField] float current;
        public float value { get => current; set => current = Mathf.Clamp(value, minValue, maxValue); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        static EventSystem instance;
        static EventSystem() { Host.Resetting += () => instance = null; }

        /// <summary>The scene's event system; one is made when none has been set.</summary>
        public static EventSystem current { get => instance ??= new EventSystem(); set => instance = value; }
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent
    {
        [NonSerialized] List<Action> listeners = new List<Action>();
        public void AddListener(Action call) => listeners.Add(call);
        public void Invoke() { foreach (Action a in listeners.ToArray()) a(); }
    }
}
