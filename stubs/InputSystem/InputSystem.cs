// Stand-in for Unity's Input System package (UnityEngine.InputSystem): action maps and actions with their
// performed and canceled callbacks. InputHost is the device: the host presses and releases an action by map
// and name, and every enabled action of that name, in every PlayerControls, gets it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.InputSystem
{
    public enum InputActionPhase { Disabled, Waiting, Started, Performed, Canceled }

    public class InputAction
    {
        internal static readonly List<InputAction> enabledActions = new List<InputAction>();
        static InputAction() { Host.Resetting += () => enabledActions.Clear(); }

        public string name { get; }
        public InputActionMap actionMap { get; internal set; }
        public bool enabled { get; private set; }
        object value;

        public event Action<CallbackContext> performed;
        public event Action<CallbackContext> canceled;

        public InputAction(string name = null) { this.name = name; }

        public void Enable() { if (enabled) return; enabled = true; enabledActions.Add(this); }
        public void Disable() { enabled = false; enabledActions.Remove(this); }

        public T ReadValue<T>() where T : struct => value is T t ? t : default;

        internal void Trigger(InputActionPhase phase, object newValue)
        {
            value = newValue;
            var ctx = new CallbackContext(this, phase);
            if (phase == InputActionPhase.Performed) performed?.Invoke(ctx);
            else canceled?.Invoke(ctx);
        }

        public struct CallbackContext
        {
            readonly InputAction action;
            public InputActionPhase phase { get; }
            internal CallbackContext(InputAction action, InputActionPhase phase) { this.action = action; this.phase = phase; }
            public bool started => phase == InputActionPhase.Started;
            public bool performed => phase == InputActionPhase.Performed;
            public bool canceled => phase == InputActionPhase.Canceled;
            public T ReadValue<T>() where T : struct => action == null ? default : action.ReadValue<T>();
        }
    }

    public class InputActionMap
    {
        readonly List<InputAction> actions = new List<InputAction>();
        public string name { get; }
        public InputActionMap(string name = null) { this.name = name; }
        public InputAction AddAction(string name)
        {
            var action = new InputAction(name) { actionMap = this };
            actions.Add(action);
            return action;
        }
        public void Enable() { foreach (InputAction a in actions) a.Enable(); }
        public void Disable() { foreach (InputAction a in actions) a.Disable(); }
    }

    /// <summary>The device: what a key or a stick would send, delivered to every enabled action that listens.</summary>
    public static class InputHost
    {
        static List<InputAction> Listening(string map, string action)
            => InputAction.enabledActions.Where(a => a.name == action && a.actionMap?.name == map).ToList();

        /// <summary>A button press gives 1; a stick gives its Vector2.</summary>
        public static void Press(string map, string action, object value = null)
        {
            foreach (InputAction a in Listening(map, action)) if (a.enabled) a.Trigger(InputActionPhase.Performed, value ?? 1f);
        }

        public static void Release(string map, string action)
        {
            foreach (InputAction a in Listening(map, action)) if (a.enabled) a.Trigger(InputActionPhase.Canceled, null);
        }
    }
}

namespace UnityEngine.InputSystem.Controls
{
    /// <summary>A button of a device; the game only names this namespace.</summary>
    public class ButtonControl { }
}
