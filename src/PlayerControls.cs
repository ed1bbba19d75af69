using UnityEngine.InputSystem;

/// <summary>
/// The input actions of the game, in the plain form of the class Unity generates from the input
/// actions asset: map Gameplay for play and map UI for the pause menu. Each script makes its own.
/// </summary>
public class PlayerControls
{
    public GameplayActions Gameplay = new GameplayActions();
    public UIActions UI = new UIActions();

    public class GameplayActions
    {
        private InputActionMap map = new InputActionMap("Gameplay");
        public InputAction Move, Jump, Attack, Shot, ShotUp, LookDown, OpenDoor, Grapp;

        public GameplayActions()
        {
            // Move reads a Vector2; the others are buttons.
            Move = map.AddAction("Move");
            Jump = map.AddAction("Jump");
            Attack = map.AddAction("Attack");
            Shot = map.AddAction("Shot");
            ShotUp = map.AddAction("ShotUp");
            LookDown = map.AddAction("LookDown");
            OpenDoor = map.AddAction("OpenDoor");
            Grapp = map.AddAction("Grapp");
        }

        public void Enable() { map.Enable(); }
        public void Disable() { map.Disable(); }
    }

    public class UIActions
    {
        private InputActionMap map = new InputActionMap("UI");
        public InputAction PauseMenu;

        public UIActions()
        {
            PauseMenu = map.AddAction("PauseMenu");
        }

        public void Enable() { map.Enable(); }
        public void Disable() { map.Disable(); }
    }
}
