/*
 * Runs a whole helicopter pass in which HeliScriptInvoke alone switches on the arrival,
 * troop-spawning and departure scripts, which all start disabled. Positions and rotor axes are
 * compared between frames. The HeliAI and HeliScriptInvoke static flags are read to follow each
 * stage over some 26 s.
 */
using UnityEngine;
using Xunit;

public class HeliTests : GameTest
{
    // The helicopter arrives (no faster than its top speed), drops four troops through HeliScriptInvoke, leaves, then hides; rotors turn
    [Fact]
    public void HelicopterPassDropsFourTroops()
    {
        GameObject heli = Make("heli", null, null, new Vector3(0, 50, -100));
        heli.AddComponent<AudioSource>();
        GameObject top = Make("topfan", null, heli, heli.transform.position), back = Make("backfan", null, heli, heli.transform.position);
        heli.AddComponent<HeliMainWing>().topfan = top;
        heli.AddComponent<HeliBackWingSpin>().backFan = back;
        var arrive = heli.AddComponent<HeliAI>();
        arrive.target = Make("landing", null, null, new Vector3(0, 10, 0)).transform;
        arrive.maxMovementSpeed = 20;
        var depart = heli.AddComponent<HeliAIReturn>();
        depart.target = Make("away", null, null, new Vector3(0, 50, 300)).transform;
        depart.maxMovementSpeed = 20;
        var spawn = heli.AddComponent<HeliEnemyInstantiate>();
        spawn.sittingEnemy = Prefab("sitting");
        spawn.enemy1 = Prefab("rl");
        spawn.enemy2 = Prefab("gunner");
        spawn.enemy3 = Prefab("flamer");
        spawn.parentTransform = heli.transform;
        arrive.enabled = depart.enabled = spawn.enabled = false;
        // Tagged "Inst_point"; the sitting troop is expected to appear at this door's position.
        GameObject door = Make("door", "Inst_point", heli, new Vector3(0, 49, -100));
        // The other three troops are expected at this "Gunpart" child instead.
        GameObject gunpart = Make("Gunpart", null, heli, new Vector3(1, 49, -100));
        var invoke = heli.AddComponent<HeliScriptInvoke>();
        invoke.ArrivingScript = arrive;
        invoke.DepartingScript = depart;
        invoke.EnemyActive = Make("ground troops");
        invoke.EnemyActive.SetActive(false);
        invoke.DestroyHeli = heli;
        invoke.heliEnemyInstantiation = spawn;
        invoke.enemyHeliAudio = Clip("rotor");

        Engine.Run(0.6f);
        Assert.True(arrive.enabled && HeliAI.heliArrival);
        Assert.Contains("sound rotor", Engine.Log);
        Vector3 topWas = top.transform.up, backWas = back.transform.forward, was = heli.transform.position;
        Engine.Frame();
        // One frame's move must stay within 0.401, the bound the test sets for the top speed of
        // 20.
        Assert.InRange(Vector3.Distance(was, heli.transform.position), 0.39f, 0.401f);
        // A dot of 0.933 to 0.946 means the top fan's up axis turned about 19° to 21° in that
        // frame.
        Assert.InRange(Vector3.Dot(topWas, top.transform.up), 0.933f, 0.946f);
        Assert.True(Vector3.Dot(backWas, back.transform.forward) < 0.99f);
        // About 5.4 s in, no troop exists yet; 0.3 s later the sitting one does.
        Engine.Run(4.8f);
        Assert.Null(GameObject.Find("sitting(Clone)"));
        Engine.Run(0.3f);
        Assert.True(HeliScriptInvoke.shouldInstanteH_enemy && spawn.enabled);
        Transform sitting = GameObject.Find("sitting(Clone)").transform;
        // Spawned troops hang under the helicopter.
        Assert.Equal(heli.transform, sitting.parent);
        Assert.True(Vector3.Distance(sitting.position, door.transform.position) < 0.01f);
        Engine.Run(3.3f);
        foreach (string troop in new[] { "rl", "gunner", "flamer" })
            Assert.True(Vector3.Distance(GameObject.Find(troop + "(Clone)").transform.position, gunpart.transform.position) < 0.01f);
        Assert.True(invoke.EnemyActive.activeSelf);
        Assert.True(Vector3.Distance(heli.transform.position, arrive.target.position) < 1f);
        Engine.Run(1.6f);
        // 1.6 s later departure has replaced arrival and both stage flags are cleared.
        Assert.True(depart.enabled && !arrive.enabled);
        Assert.False(HeliScriptInvoke.shouldInstanteH_enemy || HeliAI.heliArrival);
        Engine.Run(2);
        Assert.False(HeliAI.heliEnemiesJumpOut);
        Assert.True(heli.transform.position.z > 20);
        Engine.Run(13);
        // The last 13 s carry it on toward z = 300 until it is set inactive.
        Assert.False(heli.activeSelf);
    }
}
