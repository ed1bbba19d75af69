// The start: builds one small level as a scene would, binds the player's input as the scene's PlayerInput
// does, then turns keys typed on standard input (one per line) into presses and runs frames.
//   a / d: move left / right   s: stop   w: jump   j: attack   k: shoot   p: pause   r: Resume   q: quit
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Scene objects that BindInput, DeliverContacts and Status read after BuildLevel has filled
    /// them in.
    /// </summary>
    static GameObject player, coin;
    static enemy foe;
    static PauseMenu pauseMenu;
    static HealthController health;
    /// <summary>
    /// Arrows already delivered to the enemy, so each arrow triggers at most once even while it
    /// stays near the enemy over several frames.
    /// </summary>
    static readonly HashSet<Arrow> hits = new HashSet<Arrow>();

    /// <summary>
    /// Looks the field up on the runtime type, public or not, so the named field must exist there.
    /// </summary>
    static void SetField(object target, string field, object value)
        => target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);

    /// <summary>
    /// The parent is set before the position, and transform.position is a world position, so x and
    /// y are world coordinates even for child objects.
    /// </summary>
    static GameObject Make(string name, float x, float y, string tag = null, string layer = null, Transform parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        go.transform.position = new Vector3(x, y);
        if (tag != null) go.tag = tag;
        // LayerMask.NameToLayer turns the layer name into its index.
        if (layer != null) go.layer = LayerMask.NameToLayer(layer);
        return go;
    }

    static void BuildLevel()
    {
        Make("GM", 0, 0, "GM").AddComponent<GameMaster>();
        Make("Ground", 0, -1, layer: "Ground").AddComponent<BoxCollider2D>().size = new Vector2(60, 1);

        player = Make("Player", 0, 0, "Player", "Player");
        var rb = player.AddComponent<Rigidbody2D>();
        rb.gravityScale = 4.3f;
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        player.AddComponent<SliderTrans>();
        // A child of the player, half a unit below its centre, so it follows the player.
        var feet = Make("GroundCheck", 0, -0.5f, parent: player.transform).transform;

        var fly = player.AddComponent<FlyingJump>();
        fly.rb = rb;
        // The glide starts off and stays off until something enables it.
        fly.enabled = false;
        var hurt = player.AddComponent<HurtPlayer>();
        hurt.HurtS = player.AddComponent<AudioSource>();
        hurt.DeathS = player.AddComponent<AudioSource>();

        var move = player.AddComponent<PlayerMovement>();
        move.rb = rb;
        move.FlyingJump = fly;
        // One feet transform serves the ground, second ground and water checks.
        move.groundCheck = move.groundCheck2 = move.WaterCheck = feet;
        // A mask with only the Ground layer's bit set; if Ground were layer 8 this gives 1 << 8 =
        // 256.
        move.groundLayer = 1 << LayerMask.NameToLayer("Ground");
        move.WaterLayer = 1 << LayerMask.NameToLayer("Water");
        move.JumpSound = player.AddComponent<AudioSource>();
        move.PlayerGroundSound = player.AddComponent<AudioSource>();
        move.SoundWaterSwim = player.AddComponent<AudioSource>();
        move.dustEffect = player.AddComponent<ParticleSystem>();
        // All three effects share one particle system.
        move.WaterE = move.HurtPEffact = move.dustEffect;

        var combat = player.AddComponent<PlyaerCombat>();
        combat.attackPoint = Make("AttackPoint", 0.8f, 0, parent: player.transform).transform;
        combat.attackRange = 1f;
        combat.enemyLayers = 1 << LayerMask.NameToLayer("Enemy");

        var bolt = Host.Prefab("Bolt");
        var boltBody = bolt.AddComponent<Rigidbody2D>();
        boltBody.bodyType = RigidbodyType2D.Kinematic;
        bolt.AddComponent<BoxCollider2D>().isTrigger = true;
        var arrow = bolt.AddComponent<Arrow>();
        arrow.rb = boltBody;
        arrow.impactEffect = Host.Prefab("Impact");
        var bow = player.AddComponent<CrossBow>();
        bow.firePoint = Make("FirePoint", 0.6f, 0, parent: player.transform).transform;
        bow.bulletPrefab = bolt;
        bow.ShootSound = player.AddComponent<AudioSource>();

        health = player.AddComponent<HealthController>();
        health.PlayerCombat = health.PlayerCrossBow = player;
        health.DeathScreenUI = Make("DeathScreen", 0, 0);
        // The death screen starts hidden.
        health.DeathScreenUI.SetActive(false);
        health.ResumGame = Make("ResumeButton", 0, 0);
        // Set through SetField because healthText is not assigned like the public fields around
        // it.
        SetField(health, "healthText", Make("HealthText", 0, 0).AddComponent<Text>());
        health.healthBar = Make("HealthBar", 0, 0).AddComponent<Slider>();
        // Slider clamps its value to minValue..maxValue, 0..1 by default, so without this a health
        // of 100 would read back as 1.
        health.healthBar.maxValue = 100;

        // The enemy stands 6.5 units to the right of the player.
        var foeObject = Make("Enemy", 6.5f, 0, layer: "Enemy");
        foeObject.AddComponent<BoxCollider2D>();
        foe = foeObject.AddComponent<enemy>();
        foe.anim = foeObject.AddComponent<Animator>();

        Make("Coins", 0, 0).AddComponent<CoinController>();
        coin = Make("Coin", -3, 0);
        coin.AddComponent<BoxCollider2D>().isTrigger = true;
        coin.AddComponent<Coin>().animator = coin.AddComponent<Animator>();

        var menu = Make("PauseMenu", 0, 0);
        menu.AddComponent<AudioSource>();
        pauseMenu = menu.AddComponent<PauseMenu>();
        pauseMenu.pauseMenuUI = Make("PausePanel", 0, 0);
        pauseMenu.pauseMenuUI.SetActive(false);
        pauseMenu.puseFirstButton = Make("ResumeButton", 0, 0);
        pauseMenu.playerCombat = player;
    }

    /// <summary>The scene's PlayerInput: Move and Jump reach PlayerMovement, performed and canceled.</summary>
    static void BindInput()
    {
        var move = player.GetComponent<PlayerMovement>();
        var input = new PlayerControls();
        // Both phases go to Move, so a release calls it too; a release carries no value, so
        // ReadValue gives a zero Vector2 and the player stops.
        input.Gameplay.Move.performed += move.Move;
        input.Gameplay.Move.canceled += move.Move;
        input.Gameplay.Jump.performed += move.Jump;
        input.Gameplay.Jump.canceled += move.Jump;
        input.Gameplay.Enable();
    }

    /// <summary>What the physics engine would report: the player reaching the coin, bolts reaching the enemy.</summary>
    static void DeliverContacts()
    {
        var body = player.GetComponent<BoxCollider2D>();
        // Contact is faked as the player coming within 1 unit of the coin.
        if (coin != null && Vector2.Distance(player.transform.position, coin.transform.position) < 1)
            Host.TriggerEnter(body, coin.GetComponent<Collider2D>());
        // Every arrow alive is checked each frame; one within 1 unit of the enemy that has not yet
        // hit is delivered once.
        foreach (Arrow a in UnityEngine.Object.FindObjectsOfType<Arrow>())
            if (!hits.Contains(a) && Vector2.Distance(a.transform.position, foe.transform.position) < 1)
            {
                hits.Add(a);
                Host.TriggerEnter(a.GetComponent<Collider2D>(), foe.GetComponent<Collider2D>());
            }
    }

    static void Run(int frames)
    {
        // Each frame runs first, then the contacts from the positions it produced.
        for (int i = 0; i < frames; i++) { Host.Frame(); DeliverContacts(); }
    }

    static string Status()
    {
        var rb = player.GetComponent<Rigidbody2D>();
        // Health is printed without decimals.
        return $"position {player.transform.position}  velocity {rb.velocity}  health {health.playerHealth:0}  " +
               $"enemy {foe.currentHealth}{(foe.IsDead ? " (dead)" : "")}  coins {PlayerPrefs.GetInt("CoinCount")}  " +
               $"paused {pauseMenu.GameIsPaused}";
    }

    public static void Main()
    {
        // Reset raises Host.Resetting, which clears the enabled input actions, the stored
        // achievements and the current event system.
        Host.Reset();
        Host.SceneNames.Add("Level");
        Host.Scene(BuildLevel);
        // Bound after the scene is built, since it reads the player's PlayerMovement.
        BindInput();
        // Ten frames run before the first status line is printed.
        Run(10);
        Console.WriteLine("a/d move, s stop, w jump, j attack, k shoot, p pause, r resume, q quit");
        Console.WriteLine(Status());
        string line;
        // ReadLine returns null at the end of input, which ends the loop like q.
        while ((line = Console.ReadLine()) != null)
        {
            switch (line.Trim())
            {
                case "a": InputHost.Press("Gameplay", "Move", new Vector2(-1, 0)); break;
                case "d": InputHost.Press("Gameplay", "Move", new Vector2(1, 0)); break;
                case "s": InputHost.Release("Gameplay", "Move"); break;
                // Jump is held for ten frames before its release, so the press lasts across frames
                // rather than ending at once.
                case "w": InputHost.Press("Gameplay", "Jump"); Run(10); InputHost.Release("Gameplay", "Jump"); break;
                // With no value given, Press sends 1 to every enabled Attack action.
                case "j": InputHost.Press("Gameplay", "Attack"); break;
                case "k": InputHost.Press("Gameplay", "Shot"); break;
                case "p": InputHost.Press("UI", "PauseMenu"); break;
                // Resume is called directly; no input action is used for it.
                case "r": pauseMenu.Resume(); break;
                case "q": Console.WriteLine("bye"); return;
                // continue skips the frames and the status line for an unknown key.
                default: Console.WriteLine("keys: a d s w j k p r q"); continue;
            }
            // Every accepted key is followed by fifteen frames and a status line.
            Run(15);
            Console.WriteLine(Status());
        }
    }
}
