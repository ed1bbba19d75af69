using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class J02_JumpAndExtraJumps : HostTest
{
    [Fact]
    public void GroundJumpShortHopExtraJumpsAndWater()
    {
        PlayerMovement pm = null; Collider2D pl = null, pt = null, claim = null; Rigidbody2D rb = null; Animator an = null;
        X3Jump x3 = null; ClaimDoubleJump cd = null; DoubleJumpUI ui = null;
        Host.Scene(() =>
        {
            Obj("Ground", 0, -1, layer: "Ground").AddComponent<BoxCollider2D>();
            var p = Obj("Player", tag: "Player", layer: "Player"); an = p.AddComponent<Animator>();
            pl = p.AddComponent<BoxCollider2D>(); rb = p.AddComponent<Rigidbody2D>();
            pm = p.AddComponent<PlayerMovement>(); pm.rb = rb; pm.groundLayer = 1 << 8; pm.WaterLayer = 1 << 4;
            var feet = Obj("Feet", 0, -0.5f).transform; feet.SetParent(p.transform);
            pm.groundCheck = pm.groundCheck2 = pm.WaterCheck = feet;
            pm.FlyingJump = p.AddComponent<FlyingJump>(); pm.FlyingJump.rb = rb; pm.FlyingJump.enabled = false;
            pm.JumpSound = pm.PlayerGroundSound = pm.SoundWaterSwim = p.AddComponent<AudioSource>();
            pm.dustEffect = pm.WaterE = p.AddComponent<ParticleSystem>();
            var pc = new PlayerControls(); pc.Gameplay.Jump.performed += pm.Jump; pc.Gameplay.Jump.canceled += pm.Jump; pc.Gameplay.Enable();
            pt = Obj("X2", tag: "X2JumpPoint").AddComponent<BoxCollider2D>(); x3 = pt.gameObject.AddComponent<X3Jump>();
            x3.X3JumpAnim = x3.UiShower = an; x3.JumperSound = pm.JumpSound; x3.X2JumpE = pm.dustEffect;
            claim = Obj("Claim").AddComponent<BoxCollider2D>(); cd = claim.gameObject.AddComponent<ClaimDoubleJump>();
            cd.Icon = Obj("Icon"); cd.Icon.SetActive(false); cd.UIPaper = an;
            ui = Obj("Panel").AddComponent<DoubleJumpUI>(); ui.PanelAnim = an;
        });
        void Jump() { InputHost.Press("Gameplay", "Jump"); InputHost.Release("Gameplay", "Jump"); }
        Host.Frames(3);
        InputHost.Press("Gameplay", "Jump");
        Assert.Equal(16, rb.velocity.y);
        Assert.True(an.TriggerCount("jump") > 0 && pm.JumpSound.isPlaying);
        InputHost.Release("Gameplay", "Jump");
        Assert.Equal(8, rb.velocity.y);

        Host.Frames(5);
        Jump();
        int jumps = an.TriggerCount("jump");
        Jump();
        Assert.Equal(jumps, an.TriggerCount("jump"));
        Host.TriggerEnter(pt, pl);
        Jump();
        Assert.Equal(8, rb.velocity.y);
        Assert.True(an.TriggerCount("Start") == 1 && an.TriggerCount("X3Done") == 1);

        Host.Frames(5);
        Obj("Water", 0, rb.position.y - 0.5f, layer: "Water").AddComponent<BoxCollider2D>().isTrigger = true;
        Host.Frame();
        Jump();
        Assert.Equal(8, rb.velocity.y);

        Host.TriggerEnter(claim, pl);
        Host.Frame();
        Assert.True(cd.Icon.activeSelf && an.TriggerCount("On") == 1 && claim == null);
        Host.AnimationEvent(ui.gameObject, "StartAnim");
        Assert.Equal((true, CursorLockMode.None), (Cursor.visible, Cursor.lockState));
        ui.ClosePanel();
        Assert.Equal((false, CursorLockMode.Locked, 1), (Cursor.visible, Cursor.lockState, an.TriggerCount("Close")));
    }
}
