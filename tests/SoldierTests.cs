/*
 * Tests soldier AI scripts by building soldiers as game objects with animation, a gravity-free
 * rigidbody and an audio source, then filling each script's public fields by reflection. Each test
 * steps the engine, with Until for polled waits and Engine.Run for fixed spans, and checks
 * positions, flame clones, logged sounds and which scripts are enabled. The first test runs three
 * soldiers in one scene and reads a static health value; the second checks a lone stair soldier.
 */
using System;
using UnityEngine;
using Xunit;

public class SoldierTests : GameTest
{
    static GameObject Soldier(string name, Vector3 at)
    {
        GameObject g = Make(name, null, null, at);
        g.AddComponent<Animation>();
        // Gravity is off, so vertical motion such as B's descent comes from the scripts rather
        // than physics gravity.
        g.AddComponent<Rigidbody>().useGravity = false;
        g.AddComponent<AudioSource>();
        return g;
    }

    // Adds the script with its clips and prefabs named "SOLDIER.field"; its transforms point at the soldier.
    static T Add<T>(GameObject g) where T : MonoBehaviour
    {
        T s = g.AddComponent<T>();
        // Only public fields are found, so names come out like "A.attackAnim" or "A.flame", which
        // the asserts later look up as "A.flame(Clone)".
        foreach (var f in typeof(T).GetFields())
        {
            string name = g.name + "." + f.Name;
            if (f.FieldType == typeof(AnimationClip)) f.SetValue(s, new AnimationClip { name = name });
            if (f.FieldType == typeof(AudioClip)) f.SetValue(s, Clip(name));
            if (f.FieldType == typeof(GameObject)) f.SetValue(s, Prefab(name));
            // Every Transform field, player included, starts at the soldier itself, so each test
            // must reassign its targets after calling Add.
            if (f.FieldType == typeof(Transform)) f.SetValue(s, g.transform);
        }
        return s;
    }

    static bool Until(Func<bool> done, float seconds)
    {
        // t grows by 0.02 per frame, so a 3-second wait polls about 150 frames; the method returns
        // true on the first frame where done holds.
        for (float t = 0; t < seconds; t += 0.02f)
        {
            Engine.Frame();
            if (done()) return true;
        }
        return false;
    }

    static Transform Point(float x, float y, float z) { return Make("point", null, null, new Vector3(x, y, z)).transform; }

    // A soldier walks in and flames; a paratrooper lands and fires a rocket every 10 s that hits; a heli soldier hands on
    [Fact]
    public void SoldiersWalkLandAndAttack()
    {
        GameObject player = Make("Player");
        Make("Capsule");
        Make("Body", "Player").AddComponent<BoxCollider>().transform.localScale = Vector3.one * 2;
        var fireSound = Make("EnemyFireSound").AddComponent<AudioSource>();
        GameObject held = Make("Rocket", null, Make("Marine_Troop_RocketGun"));
        held.AddComponent<AudioSource>();
        var hit = held.AddComponent<RocketScript>();
        hit.bullet = held.transform;
        hit.prefebExplosion = Prefab("RocketExplosion");

        var a = Add<SoldierAI>(Soldier("A", new Vector3(0, 0, 6)));
        a.player = player.transform;
        a.attackDist = 1;
        a.localSpeed = 2;

        GameObject b = Soldier("B", new Vector3(20, 10, 0));
        var stair = Add<StairSoldierAI>(b);
        // Both targets sit on the ground directly below B, which starts at height 10;
        // terrainGround uses the same point.
        stair.player = stair.player2 = Point(20, 0, 0);
        stair.attackDist = 1;
        var rocketB = Add<ParachuteRocketSoldierAI>(b);
        rocketB.player = stair.player;
        rocketB.parachute = Make("chute", null, b);
        rocketB.rocketPostion = Point(18, 0, 0).gameObject;
        // The asserts below expect this component to disable stair and enable rocketB once B is
        // within distanceFromGround of the ground.
        var landing = Add<SoldierAcitve>(b);
        landing.beforeLanding = stair;
        landing.afterLanding = rocketB;
        landing.terrainGround = stair.player;
        landing.distanceFromGround = 1.5f;

        GameObject c = Soldier("C", new Vector3(-20, 0, 6));
        var heli = Add<HeliSoldierAI>(c);
        heli.player = Point(-20, 0, 0);
        heli.attackDist = 1;
        heli.localSpeed = 2;
        var rocketC = Add<ParachuteRocketSoldierAI>(c);
        rocketC.player = Point(-20, 0, -5);
        rocketC.attackDist = 1;
        rocketC.rocketPostion = Point(-20, 0, -100).gameObject;
        heli.AIScriptInvoke = rocketC;
        // Both rocket scripts start disabled, so they can only run after the landing switch or the
        // heli handoff enables them.
        rocketB.enabled = rocketC.enabled = false;

        Engine.Run(1);
        // The shared fire sound is expected to be muted before any flame and unmuted after one.
        Assert.True(fireSound.mute);
        Assert.True(a.transform.position.z < 5);
        Assert.True(b.transform.position.y < 7);
        Assert.True(Until(() => GameObject.Find("A.flame(Clone)") != null, 3));
        // A stops at attackDist 1 short of the player at the origin, so z settles near 1.
        Assert.InRange(a.transform.position.z, 0.9f, 1.1f);
        Assert.True(a.GetComponent<Animation>().IsPlaying("A.attackAnim"));
        Engine.Run(0.1f);
        Assert.True(Until(() => GameObject.Find("A.flame(Clone)") != null, 1.5f));
        Assert.False(fireSound.mute);

        Assert.True(rocketB.enabled && !stair.enabled);
        Assert.False(rocketB.parachute.activeSelf);
        Assert.Equal(1, Engine.Log.FindAll(l => l == "sound B.HeliRocketFireSound").Count);
        Assert.True(rocketC.enabled);
        Assert.Contains("sound C.zombieFootStep", Engine.Log);
        Assert.True(c.transform.position.z < -1);
        Engine.Run(10.5f);
        // Both soldiers have fired: the held rocket keeps one body, so B's second rocket hits too.
        Assert.Equal(2, Engine.Log.FindAll(l => l == "sound B.HeliRocketFireSound").Count);
        Assert.Contains("sound C.HeliRocketFireSound", Engine.Log);
        // maxHealth is static, so its value persists after the test and is shared by any test in
        // the same process.
        Assert.Equal(80, GameControllerScript.maxHealth);
    }

    // Rule: a stair soldier climbs down to player, then runs on to player2 and flames there
    [Fact]
    public void StairSoldierRunsOnFromPlayerToPlayer2()
    {
        Make("Player");
        Make("Capsule");
        var s = Add<StairSoldierAI>(Soldier("S", new Vector3(0, 3, 0)));
        s.player = Point(0, 0, 0);
        s.player2 = Point(0, 0, 5);
        Assert.True(Until(() => GameObject.Find("S.flame(Clone)") != null, 5));
        // Passing means the soldier stopped within runDistance of player2, not at player, which is
        // 5 units away.
        Assert.True(Vector3.Distance(s.transform.position, s.player2.position) <= s.runDistance);
    }
}
