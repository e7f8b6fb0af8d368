/*
 * Tests two shell collision scripts. CannonBulletCollision destroys or kills a target on one hit,
 * and EnvCollisionDetection keeps separate hit counts for each target. Target makes a tagged
 * object with a MeshCollider at a given x, adding an Animation for commandos. Shell drops a box
 * shell with a gravity-free Rigidbody onto the target, and Cannon or Env fill in the effect
 * prefabs before the physics step. Tests check destroyed targets, spawned clones, and
 * GameControllerScript's static counters and XP.
 */
using UnityEngine;
using Xunit;

public class ShellTests : GameTest
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this clip and the prefabs below are fresh each
    /// time.
    /// </summary>
    readonly AudioClip boom = Clip("boom");
    readonly Transform small, die, fire, spark;
    readonly GameObject wreck;

    public ShellTests()
    {
        small = Prefab("Small").transform;
        die = Prefab("Die").transform;
        fire = Prefab("Fire").transform;
        spark = Prefab("Spark").transform;
        wreck = Prefab("Wreck");
    }

    static GameObject Target(string tag, float x)
    {
        // The object's name and its tag both take the given tag.
        var t = Make(tag, tag, null, new Vector3(x, 0, 0));
        t.AddComponent<MeshCollider>();
        // Commandos need an Animation for the death clip that the shells play.
        if (tag.StartsWith("Commando")) t.AddComponent<Animation>();
        return t;
    }

    // A shell placed on the target: it hits in the next physics step.
    static T Shell<T>(GameObject target) where T : Component
    {
        // The shell sits at the target's position so the overlap starts at once.
        var s = Make("Shell", null, null, target.transform.position);
        s.AddComponent<BoxCollider>();
        s.AddComponent<Rigidbody>().useGravity = false;
        return s.AddComponent<T>();
    }

    void Cannon(GameObject target)
    {
        var c = Shell<CannonBulletCollision>(target);
        c.ExplosionSound = boom;
        c.smallExplosion = small;
        c.dieEffectsPrefab = die;
        c.fireEffect = fire;
        // The wreck appears at MachBox1's height, which is 50 in the tests.
        c.destroyMachine = wreck;
        c.destroyedPickUP = Prefab("PickUpWreck");
    }

    // Hits the target with that many rocket shells, one a frame.
    void Env(GameObject target, int hits = 1)
    {
        for (int i = 0; i < hits; i++)
        {
            var e = Shell<EnvCollisionDetection>(target);
            e.explosionSound = boom;
            e.dieEffectsPrefab = die;
            e.smallExplosion = small;
            e.sparkEffect = spark;
            e.fireEffect = fire;
            // Every normal-model slot points at the target and every destroyed-model slot at the
            // wreck, whatever kind of target is hit.
            e.rocketLanucherNormal = e.normalCannon1 = e.normalCannon2 = e.normalCannon3 = e.normalCannon4 = target;
            e.rocketLanucherDestroy = e.cannonlDestroy = e.destroyMachine = e.oilTankerDestroyed = wreck;
            // One frame per shell, so each hit is counted before the next shell arrives.
            Engine.Frame();
        }
    }

    // Cannon shell: tank, machine gun, pick-up and commando destroyed, counted, with XP; scenery only explodes it
    [Fact]
    public void CannonShellHitsCountAndGiveXp()
    {
        // MachBox1 sets where the machine gun's wreck appears.
        Make("MachBox1", "MachBox1", null, new Vector3(0, 50, 0));
        GameObject tank = Target("Enemy8", 0), gun = Target("MachineGun", 10), pick = Target("PickUp", 20);
        GameObject man = Target("Commando1", 30), wall = Target("Wall", 40);
        foreach (GameObject t in new[] { tank, gun, pick, man, wall }) Cannon(t);
        Engine.Frame();
        // Tank, gun and pick-up are gone after one frame. The commando stays to play its death
        // clip, and the wall only sets off the shell.
        Assert.True(tank == null && gun == null && pick == null);
        Assert.True(wall != null && man != null);
        Assert.True(man.GetComponent<Animation>().IsPlaying("MRG_Daying_on_back"));
        // The four scoring hits give 14 XP together.
        Assert.Equal(14, GameControllerScript.xpPoint);
        Assert.Equal(1, GameControllerScript.tankDestroyedCount);
        Assert.Equal(1, GameControllerScript.machineGunDestroyedCount);
        Assert.Equal(2, GameControllerScript.oilTankerDestroyedCount);
        Assert.Equal(50f, GameObject.Find("Wreck(Clone)").transform.position.y);
        Assert.NotNull(GameObject.Find("PickUpWreck(Clone)"));
        Assert.NotNull(GameObject.Find("Die(Clone)"));
        Assert.NotNull(GameObject.Find("Small(Clone)"));
        Assert.Contains("sound boom", Engine.Log);
        // The commando is removed within 1.5 s.
        Engine.Run(1.5f);
        Assert.True(man == null);
    }

    // Rocket shell: sparks on scenery (a container shakes the phone), commandos killed and counted
    [Fact]
    public void EnvShellSparksOnSceneryAndKillsCommandos()
    {
        GameObject ground = Target("Terrain", 0), box = Target("Container", 10), man = Target("CommandoSet41", 20);
        Env(ground);
        Env(box);
        // The scenery survives; the spark clone and the missing shell show that each hit used up
        // its shell.
        Assert.True(ground != null && box != null);
        Assert.NotNull(GameObject.Find("Spark(Clone)"));
        Assert.Null(GameObject.Find("Shell"));
        // The container hit logs "vibrate".
        Assert.Contains("vibrate", Engine.Log);
        Env(man);
        // The commando kill gives 3 XP and one count.
        Assert.Equal(3, GameControllerScript.xpPoint);
        Assert.Equal(1, GameControllerScript.oilTankerDestroyedCount);
        Assert.True(man.GetComponent<Animation>().IsPlaying("MRG_Daying_on_back"));
        Engine.Run(2f);
        Assert.True(man == null);
        // 2 s later, both the commando and the spark are gone.
        Assert.Null(GameObject.Find("Spark(Clone)"));
    }

    // Rule: hits before a kill: rocket launcher 100, each cannon 50, machine gun 40, oil tanker 60, tank 40 (also "Enemy8"),
    // again when the level is played a second time
    [Fact]
    public void EnvShellsKillAfterTheirHitCounts()
    {
        Make("MachBox1", "MachBox1", null, new Vector3(0, 50, 0));
        var cases = new[] { ("RocketLanucher", 100), ("CannonNormal1", 50), ("CannonNormal2", 50), ("CannonNormal3", 50), ("MachineGun", 40), ("OilTanker1", 60), ("OilTanker2", 60), ("Enemy8", 40) };
        // x grows by 10 for each target, so no two targets overlap.
        float x = 0;
        // The second round uses new targets with the same tags, and each must again take its full
        // count.
        for (int round = 0; round < 2; round++)
            foreach (var (tag, hits) in cases)
            {
                var t = Target(tag, x += 10);
                // hits-1 shells leave the target standing and the next one destroys it; for a
                // machine gun that is 39 hits and then 1.
                Env(t, hits - 1);
                Assert.False(t == null, tag);
                Env(t);
                Assert.True(t == null, tag);
            }
        Assert.True(GameControllerScript.isRocketLanucherDestroyed);
        // 3 cannons per round times 2 rounds gives 6. One machine gun, two oil tankers and one
        // tank per round give 2, 4 and 2.
        Assert.Equal(6, GameControllerScript.cannonGunDestroyedCount);
        Assert.Equal(2, GameControllerScript.machineGunDestroyedCount);
        Assert.Equal(4, GameControllerScript.oilTankerDestroyedCount);
        Assert.Equal(2, GameControllerScript.tankDestroyedCount);
        // All 16 kills together give 78 XP.
        Assert.Equal(78, GameControllerScript.xpPoint);
    }

    // Rule: each cannon, machine gun, oil tanker and tank counts only the hits it took itself
    [Fact]
    public void EnvShellHitsOnOneTargetDoNotCountForAnother()
    {
        Make("MachBox1", "MachBox1", null, new Vector3(0, 50, 0));
        Make("MachBox2", "MachBox2", null, new Vector3(0, 60, 0));
        var cases = new[] { ("CannonNormal3", "CannonNormal4", 50), ("MachineGun", "MachineGun2", 40), ("OilTanker1", "OilTanker3", 60), ("Enemy1", "Enemy2", 40) };
        float x = 0;
        foreach (var (first, second, hits) in cases)
        {
            // a and b are two distinct targets of one kind, 10 apart.
            GameObject a = Target(first, x += 10), b = Target(second, x += 10);
            Env(a, hits - 1);
            // One hit on b between a's hits must not count toward a's total.
            Env(b);
            Assert.False(a == null || b == null, second);
            Env(a);
            Assert.True(a == null, first);
            // a dies at its own count, while b, with one hit, survives.
            Assert.False(b == null, second);
        }
    }
}
