/*
 * Tests the player tank: FirstPersonControl driving and fuel, FuelBarScript, the rocket turret
 * (TurretPosition with TurretScript), and SecondView with the death path through
 * EnemyBulletCollision. Player builds the tank with its smoke emitters, explosion prefab and two
 * Joystick pads; the move pad's touch zone is 200 by 200 at the origin. Turret builds the turret
 * with the marker objects it looks up and runs one frame. Drive and Fire inject one touch per
 * frame. The tests read positions, static fuel, rocket and health values, spawned clones and the
 * sound log.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTankTests : GameTest
{
    /// <summary>
    /// Adds each listed component type to a new object.
    /// </summary>
    static GameObject Obj(string name, params Type[] types)
    {
        var g = Make(name);
        foreach (Type t in types) g.AddComponent(t);
        return g;
    }

    static FirstPersonControl Player()
    {
        var f = Make("Player Tank").AddComponent<FirstPersonControl>();
        f.smokeL = Obj("smokeL", typeof(ParticleEmitter));
        f.smokeR = Obj("smokeR", typeof(ParticleEmitter));
        f.explosion = Prefab("Explosion");
        f.moveTouchPad = Make("MovePad").AddComponent<Joystick>();
        f.moveTouchPad.touchZone = new Rect(0, 0, 200, 200);
        f.rotateTouchPad = Make("TurnPad").AddComponent<Joystick>();
        return f;
    }

    // Touches the move pad near its top edge, straight ahead (y 0.9).
    static void Drive(int frames)
    {
        for (int i = 0; i < frames; i++) { Engine.Touch(new Vector2(100, 190), TouchPhase.Moved); Engine.Frame(); }
    }

    static void Turret()
    {
        // These objects are found by name, so they are created before the turret starts.
        Make("TurretParticlePos");
        Make("TurrePosition");
        var g = Obj("Turret", typeof(AudioSource));
        var p = g.AddComponent<TurretPosition>();
        p.bullet = Prefab("Rocket").transform;
        // Tagged so that RocketsKeepTheFireRateAndStopAtZero can count the rocket clones by tag.
        p.bullet.gameObject.tag = "Rocket";
        p.tankCannonParticle = Prefab("Flash").transform;
        p.Shot = Clip("shot");
        p.guiSkin = Skin(2);
        var s = g.AddComponent<TurretScript>();
        // TurretScript fires a Shell with a Rigidbody when the "Rocket" button is used.
        s.bullet = Prefab("Shell", typeof(Rigidbody)).GetComponent<Rigidbody>();
        s.tankCannonParticle = p.tankCannonParticle;
        s.bulletSound = Clip("shot2");
        Engine.Frame();
    }

    // Touches the centre of the fire button (bottom-left pixels) for that many frames.
    static void Fire(int frames = 1)
    {
        for (int i = 0; i < frames; i++) { Engine.Touch(new Vector2(1194, 157), TouchPhase.Stationary); Engine.Frame(); }
    }

    /// <summary>
    /// Counts how many times the clip's sound was logged.
    /// </summary>
    static int Sounds(string clip) { return Engine.Log.Count(l => l == "sound " + clip); }

    // Drive by the touch pad, or by keys in the editor; fuel drops while moving; OnEndGame stops the pads
    [Fact]
    public void TankDrivesByPadOrKeysAndBurnsFuel()
    {
        var f = Player();
        Engine.Frame();
        Drive(10);
        // Ten frames straight ahead move the tank 1.8 along z and leave fuel at 99.9.
        Assert.Equal(1.8f, f.transform.position.z, 3);
        Assert.Equal(99.9f, FirstPersonControl.maxFuel, 3);
        Application.platform = RuntimePlatform.WindowsEditor;
        Engine.Hold(KeyCode.UpArrow, true);
        Engine.Hold(KeyCode.RightArrow, true);
        Engine.Run(0.2f);
        // 0.2 s of holding Right arrow turns the tank 24°, which is 120° per second, while Up
        // keeps it moving and burns another 0.1.
        Assert.Equal(24f, f.transform.eulerAngles.y, 2);
        Assert.True(f.transform.position.z > 3.5f);
        Assert.Equal(99.8f, FirstPersonControl.maxFuel, 3);
        Engine.Hold(KeyCode.UpArrow, false);
        Engine.Hold(KeyCode.RightArrow, false);
        Application.platform = RuntimePlatform.Android;
        Vector3 at = f.transform.position;
        // OnEndGame disables both pads, so later touches do not move the tank.
        f.OnEndGame();
        Drive(5);
        Assert.Equal(at, f.transform.position);
        Assert.False(f.moveTouchPad.enabled || f.rotateTouchPad.enabled);
    }

    // The fuel gauge follows the fuel and hides while the drone is active
    [Fact]
    public void FuelGaugeFollowsTheFuel()
    {
        Player();
        var bar = Make("FuelBar").AddComponent<FuelBarScript>();
        bar.clockBG = Tex("clockBG");
        bar.clockFG = Tex("clockFG");
        Engine.Frame();
        Engine.Frame();
        Func<float> gauge = () => Engine.Drawn.First(d => d.texture == "clockFG").rect.width;
        float full = gauge();
        FirstPersonControl.maxFuel = 25;
        Engine.Frame();
        // Setting fuel to 25 must give a quarter of the width drawn at the start.
        Assert.Equal(full / 4, gauge(), 3);
        GunScript.isDroneActive = true;
        Engine.Frame();
        // With the drone active, no texture is drawn at all.
        Assert.DoesNotContain(Engine.Drawn, d => d.texture != null);
    }

    // Fire button (touch, M in the editor) and "Rocket" button: rocket and flash, count from 40, sound by setting
    [Fact]
    public void RocketsFireAndCountDown()
    {
        Turret();
        // One touch on the fire button takes the count from 40 to 39 and gives one rocket clone,
        // one flash clone and one shot sound.
        Fire();
        Assert.Equal(39, GameControllerScript.cannonRocket);
        Assert.NotNull(GameObject.Find("Rocket(Clone)"));
        Assert.NotNull(GameObject.Find("Flash(Clone)"));
        Assert.Equal(1, Sounds("shot"));
        Engine.Run(2.1f);
        // The flash is gone 2.1 s later, and that wait also passes the fire rate.
        Assert.Null(GameObject.Find("Flash(Clone)"));
        PlayerPrefs.SetString("Sound Status", "False");
        Application.platform = RuntimePlatform.WindowsEditor;
        // In the editor, M fires too. With Sound Status set to False, the count falls but no sound
        // is added.
        Engine.Press(KeyCode.M);
        Engine.Frame();
        Assert.Equal(38, GameControllerScript.cannonRocket);
        Assert.Equal(1, Sounds("shot"));
        Engine.Run(2.1f);
        // The "Rocket" button fires a Shell through TurretScript, and its label shows the new
        // count.
        Click("Rocket");
        Assert.Equal(37, GameControllerScript.cannonRocket);
        Assert.NotNull(Drawn("Rocket :37"));
        Assert.NotNull(GameObject.Find("Shell(Clone)"));
    }

    // The camera button, placed by the screen size at the start, toggles the views; after the player's death the main camera is forced on
    [Fact]
    public void SecondViewTogglesAndDeathForcesTheMainCamera()
    {
        GameObject main = Make("Main Camera"), second = Make("Second Camera");
        second.SetActive(false);
        var v = Make("Views").AddComponent<SecondView>();
        v.mainCamra = main;
        v.secoundView = second;
        v.guiSkin = Skin(18);
        Screen.width = 1920;
        Screen.height = 1080;
        Engine.Frame();
        // The button's x is 0.9 of the 1920-pixel screen width, placed at start.
        Assert.Equal(1728f, Drawn("style17").rect.x);
        Click("style17");
        Assert.False(main.activeSelf);
        Assert.True(second.activeSelf);
        Click("style17");
        Assert.True(main.activeSelf && !second.activeSelf);
        // The third click leaves the second view on, so the forced switch below can be seen.
        Click("style17");
        Make("Player Tank", "Player").AddComponent<BoxCollider>();
        var shell = Obj("EnemyShell", typeof(BoxCollider), typeof(Rigidbody)).AddComponent<EnemyBulletCollision>();
        shell.GetComponent<Rigidbody>().useGravity = false;
        shell.smallExplosion = Prefab("Small").transform;
        shell.dieEffectsPrefab = Prefab("Die").transform;
        // Health of 10, with the enemy shell overlapping the player, destroys the player in one
        // frame.
        GameControllerScript.maxHealth = 10;
        Engine.Frame();
        Assert.True(EnemyBulletCollision.isPlayerDestroyed);
        Assert.True(main.activeSelf);
        // The camera button is no longer drawn after death.
        Assert.Null(Drawn("style17"));
    }

    // Rule: fuel drops only while moving; below 2 a 5 s deadline starts; at 0 after it the tank is destroyed
    [Fact]
    public void EmptyFuelDestroysTheTankAfterTheDeadline()
    {
        var f = Player();
        Engine.Frame();
        FirstPersonControl.maxFuel = 1.5f;
        // The tank is not moving, so 4.5 s leave the fuel at 1.5. The deadline runs from the first
        // frame below 2.
        Engine.Run(4.5f);
        Assert.Equal(1.5f, FirstPersonControl.maxFuel);
        FirstPersonControl.maxFuel = 0;
        // At 0 fuel before the deadline the tank survives; 0.6 s more passes it, the tank is
        // removed and an explosion is spawned.
        Engine.Frame();
        Assert.NotNull(GameObject.Find("Player Tank"));
        Assert.False(EnemyBulletCollision.isPlayerDestroyed);
        Engine.Run(0.6f);
        Assert.Null(GameObject.Find("Player Tank"));
        Assert.True(EnemyBulletCollision.isPlayerDestroyed);
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));
    }

    // Rule: at most one rocket per fireRate (2 s) from either button; the count stops at 0
    [Fact]
    public void RocketsKeepTheFireRateAndStopAtZero()
    {
        Turret();
        // 150 frames of holding fire give 2 rockets, taking the count from 40 to 38.
        Fire(150);
        Assert.Equal(38, GameControllerScript.cannonRocket);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Rocket").Length);
        // The two clicks right after fire only once between them, going from 38 to 37.
        Click("Rocket");
        Click("Rocket");
        Assert.Equal(37, GameControllerScript.cannonRocket);
        GameControllerScript.cannonRocket = 1;
        // From 1 rocket, 250 frames fire one more and then stop at 0 instead of going below,
        // leaving 3 rockets in all.
        Fire(250);
        Assert.Equal(0, GameControllerScript.cannonRocket);
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("Rocket").Length);
    }
}
