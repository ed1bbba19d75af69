using System;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class J01_RunAndTurn : HostTest
{
    [Fact]
    public void RunTurnHouseSpeedAndCutscene()
    {
        var pc = new PlayerControls();
        T Mover<T>() where T : MonoBehaviour
        {
            var go = Obj(typeof(T).Name, tag: "Player"); go.AddComponent<Animator>();
            var m = go.AddComponent<T>(); var rb = go.AddComponent<Rigidbody2D>(); rb.gravityScale = 0; Set(m, "rb", rb);
            var move = (Action<InputAction.CallbackContext>)Delegate.CreateDelegate(typeof(Action<InputAction.CallbackContext>), m, "Move");
            pc.Gameplay.Move.performed += move; pc.Gameplay.Move.canceled += move;
            return m;
        }
        MonoBehaviour[] ms = null;
        Host.Scene(() =>
        {
            var pm = Mover<PlayerMovement>(); pm.groundCheck = pm.groundCheck2 = pm.WaterCheck = pm.transform;
            ms = new MonoBehaviour[] { pm, Mover<HouseWalk>(), Mover<PlayerMovementFliped>(), Mover<PlayerMovemonetWithoutx2j>() };
            pc.Gameplay.Enable();
        });
        float[] speeds = { 7, 4, 8, 7 };
        void Check(float dir)
        {
            for (int i = 0; i < ms.Length; i++)
            {
                Assert.Equal(dir * speeds[i], ms[i].GetComponent<Rigidbody2D>().velocity.x, 3);
                Assert.Equal(dir != 0, ms[i].GetComponent<Animator>().GetBool("run"));
                // PlayerMovementFliped starts facing left and turns by scale; the others turn around Y.
                float facing = i == 2 ? -ms[i].transform.localScale.x : ms[i].transform.right.x;
                if (dir != 0) Assert.Equal(dir, facing, 3);
            }
        }
        Host.Frame();
        InputHost.Press("Gameplay", "Move", new Vector2(1, 0));
        Host.Frame();
        Check(1);
        InputHost.Press("Gameplay", "Move", new Vector2(-1, 0));
        Host.Frame();
        Check(-1);
        InputHost.Release("Gameplay", "Move");
        Host.Frame();
        Check(0);

        StartCutScene.isCutsceneOn = true;
        InputHost.Press("Gameplay", "Move", new Vector2(1, 0));
        Host.Frame();
        Assert.True(ms[0].transform.right.x < -0.99f);
        StartCutScene.isCutsceneOn = false;

        Obj("House").AddComponent<HouseSpeed>().PlayerMovement = (PlayerMovement)ms[0];
        Host.Frames(2);
        Assert.Equal(4, ms[0].GetComponent<Rigidbody2D>().velocity.x, 3);
    }
}
