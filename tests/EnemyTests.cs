/*
 * Tests the enemy scripts against a boxed player tank: chasing tanks, a machine gun, shells and
 * rockets, each wired by helpers the way a scene wires their fields. Health is the static
 * GameControllerScript.maxHealth. Shots are counted from "sound" lines in Engine.Log and effects
 * from clones found by tag. Hits reruns a whole hit several times within one test.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    static GameObject Player()
    {
        // maxHealth is static, so each new player sets it back to 100.
        GameControllerScript.maxHealth = 100;
        GameObject p = Make("Player Tank", "Player");
        p.AddComponent<BoxCollider>();
        return p;
    }

    static EnemyScript Tank(float z, string shot)
    {
        GameObject g = Make("enemy", "Enemy1", null, new Vector3(0, 0, z));
        g.AddComponent<AudioSource>();
        var e = g.AddComponent<EnemyScript>();
        e.navObj = g.AddComponent<NavMeshAgent>();
        e.bullet = Prefab("shell", typeof(Rigidbody)).GetComponent<Rigidbody>();
        e.enemyTurretPosition = Make("muzzle", null, g, g.transform.position).transform;
        // Each tank gets its own clip name, so Heard can count shots tank by tank.
        e.bulletSound = Clip(shot);
        return e;
    }

    // A shell or rocket as a scene holds it; its effects are prefabs tagged and named after the field.
    static T Shell<T>(Vector3 at) where T : MonoBehaviour
    {
        GameObject g = Make("shell", null, null, at);
        g.AddComponent<BoxCollider>();
        g.AddComponent<Rigidbody>().useGravity = false;
        g.AddComponent<AudioSource>();
        T s = g.AddComponent<T>();
        // Only public fields are filled. AudioClip fields get a clip of the field's name, fields
        // of any other type keep their values, and no prefab is made for them.
        foreach (var f in typeof(T).GetFields())
        {
            GameObject p = f.FieldType == typeof(Transform) || f.FieldType == typeof(GameObject) ? Prefab(f.Name) : null;
            // The tag is what Count looks for, e.g. Count("smallExplosion") for the effect an
            // EnemyBulletCollision spawns.
            if (p != null) p.tag = f.Name;
            if (f.FieldType == typeof(Transform)) f.SetValue(s, p.transform);
            if (f.FieldType == typeof(GameObject)) f.SetValue(s, p);
            if (f.FieldType == typeof(AudioClip)) f.SetValue(s, Clip(f.Name));
        }
        return s;
    }

    static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

    static int Heard(string clip) { return Engine.Log.FindAll(l => l == "sound " + clip).Count; }

    // The tank drives at the player, stops once in range and fires at it 2 s later; a turret turns to the player
    [Fact]
    public void EnemyTankChasesStopsAndFires()
    {
        GameObject player = Player();
        EnemyScript e = Tank(25, "shot");
        var turret = Make("turret", null, null, new Vector3(10, 0, 0)).AddComponent<TargetEnemyTank>();
        turret.speed = 2;
        Engine.Run(1);
        // Starting at z = 25, one second of driving leaves about 21.5, so the tank covers about
        // 3.5 units a second.
        Assert.InRange(e.transform.position.z, 21.4f, 21.6f);
        Assert.True(Vector3.Dot(turret.transform.forward, new Vector3(-1, 0, 0)) > 0.99f);
        Engine.Run(2);
        // It ends between 19.5 and 20, where the distance truncates to 19, inside the firing
        // range.
        Assert.InRange(e.transform.position.z, 19.5f, 20f);
        Assert.Equal(0, Heard("shot"));
        // Moving the player off the tank's axis makes the aim check count: a shell fired straight
        // along z would fail the dot test.
        player.transform.position = new Vector3(10, 0, 10);
        for (int i = 0; i < 100 && Heard("shot") == 0; i++) Engine.Frame();
        Engine.Frame();
        Vector3 aim = (player.transform.position - e.transform.position).normalized;
        Assert.True(Vector3.Dot(GameObject.Find("shell(Clone)").GetComponent<Rigidbody>().velocity.normalized, aim) > 0.99f);
        Assert.InRange(e.transform.position.z, 19.5f, 20f);
        Assert.Equal(1, Heard("shot"));
    }

    // EnemyScript fires only at a truncated distance of 6..19, one shell per 2 s, and drives on otherwise
    [Fact]
    public void EnemyTankFiresInRangeOncePerTwoSeconds()
    {
        Player();
        // The starting distances truncate to 5, 10 and 20. Near is below the range, mid is inside
        // it, and far must first close to 19.
        EnemyScript near = Tank(5.9f, "near"), mid = Tank(10, "mid"), far = Tank(20.5f, "far");
        // Seven seconds at one shell per 2 s give three shots each for mid and far.
        Engine.Run(7);
        Assert.True(near.transform.position.z < 1);
        Assert.Equal(0, Heard("near"));
        Assert.Equal(10, mid.transform.position.z);
        Assert.Equal(3, Heard("mid"));
        Assert.InRange(far.transform.position.z, 19.5f, 20f);
        Assert.Equal(3, Heard("far"));
    }

    // An enemy shell on the player costs 10 health, bursts at the player and is gone
    [Fact]
    public void EnemyShellCostsTenHealth()
    {
        Player();
        var s = Shell<EnemyBulletCollision>(Vector3.zero);
        Engine.Frame();
        Assert.Equal(90, GameControllerScript.maxHealth);
        Assert.True(s == null);
        Assert.Equal(1, Count("smallExplosion"));
        Assert.False(EnemyBulletCollision.isPlayerDestroyed);
        Engine.Run(1);
        Assert.Equal(0, Count("smallExplosion"));
    }

    // A machine gun within 35 turns to the player and fires; every 14th bullet costs 2; beyond 35 it stops
    [Fact]
    public void MachineGunAimsFiresAndWearsThePlayer()
    {
        GameObject player = Player();
        GameObject gun = Make("gun", null, null, new Vector3(0, 0, 3));
        // Turned to face +x, a quarter turn from the +z the check expects it to end on.
        gun.transform.rotation = Quaternion.Euler(0, 90, 0);
        gun.AddComponent<BoxCollider>();
        gun.AddComponent<AudioSource>();
        var mg = gun.AddComponent<MachineGunScript>();
        mg.bulletPosition = mg.bulletRotation = gun.transform;
        mg.speed = 10;
        mg.machineGunSound = Clip("rattle");
        mg.bullet = Prefab("bullet", typeof(BoxCollider), typeof(Rigidbody), typeof(MachineGunBulletCollision));
        mg.bullet.GetComponent<Rigidbody>().useGravity = false;
        mg.bullet.GetComponent<MachineGunBulletCollision>().sparkEffect = Prefab("spark").transform;
        Engine.Run(4);
        Assert.True(Vector3.Dot(gun.transform.forward, Vector3.forward) > 0.99f);
        // Losing 2 health means between 14 and 27 bullets hit in 4 s, since every 14th hit costs
        // 2.
        Assert.Equal(98, GameControllerScript.maxHealth);
        Assert.Contains("sound rattle", Engine.Log);
        // At z = -40 the gun at z = 3 is 43 away, beyond 35, so after a second no bullet clone is
        // left.
        player.transform.position = new Vector3(0, 0, -40);
        Engine.Run(1);
        Assert.Null(GameObject.Find("bullet(Clone)"));
    }

    // An enemy rocket costs 10 health, hides its model and bursts; on terrain it only bursts, for 3 s
    [Fact]
    public void EnemyRocketHitsPlayerAndTerrain()
    {
        Player();
        Make("ground", "Terrain", null, new Vector3(50, 0, 0)).AddComponent<BoxCollider>();
        RocketScript hit = Shell<RocketScript>(Vector3.zero);
        Shell<RocketScript>(new Vector3(50, 0, 0));
        // Replaces the prefab Shell put in bullet with a child of the rocket, so activeSelf shows
        // whether the model is hidden.
        hit.bullet = Make("model", null, hit.gameObject).transform;
        Engine.Frame();
        Assert.Equal(90, GameControllerScript.maxHealth);
        Assert.False(hit.bullet.gameObject.activeSelf);
        Assert.Equal(1, Heard("HeliRocketFireSound"));
        Assert.Equal(2, Count("prefebExplosion"));
        Assert.False(GameControllerScript.isPause);
        Engine.Run(3);
        Assert.Equal(0, Count("prefebExplosion"));
    }

    // Each kind of hit destroys the player once maxHealth reaches 0 (a rocket also pauses)
    [Fact]
    public void EachKindOfHitKillsAtZeroHealth()
    {
        Assert.False(Hits<EnemyBulletCollision>(20, 1));
        Assert.True(Hits<EnemyBulletCollision>(10, 1));
        // With 2 health, 13 machine-gun bullets cost nothing, and the 14th costs 2 and kills.
        Assert.False(Hits<MachineGunBulletCollision>(2, 13));
        Assert.True(Hits<MachineGunBulletCollision>(2, 14));
        // A rocket at 11 leaves 1 and does not pause; at 10 it kills and sets isPause.
        Assert.False(Hits<RocketScript>(11, 1));
        Assert.False(GameControllerScript.isPause);
        Assert.True(Hits<RocketScript>(10, 1));
        Assert.True(GameControllerScript.isPause);
    }

    bool Hits<T>(int health, int count) where T : MonoBehaviour
    {
        // Reset here because the base constructor puts statics back only once per test, and this
        // runs several times in one test.
        EnemyBulletCollision.isPlayerDestroyed = false;
        MachineGunBulletCollision.countBulletCollision = 0;
        GameObject player = Player();
        GameControllerScript.maxHealth = health;
        var shells = new List<T>();
        for (int i = 0; i < count; i++) shells.Add(Shell<T>(Vector3.zero));
        Engine.Run(0.2f);
        bool dead = EnemyBulletCollision.isPlayerDestroyed;
        // A destroyed object compares equal to null, so the player must be gone exactly when the
        // flag is set.
        Assert.Equal(dead, player == null);
        Assert.Equal(dead, GameControllerScript.maxHealth <= 0);
        // Removes the player and any shells left so the next call starts empty; the frame lets the
        // destroys take effect.
        UnityEngine.Object.Destroy(player);
        foreach (T s in shells) UnityEngine.Object.Destroy(s);
        Engine.Frame();
        return dead;
    }
}
