/*
 * Switches a soldier from its StairSoldierAI behaviour to its ParachuteRocketSoldierAI behaviour
 * once it comes within distanceFromGround of terrainGround, skipping the check while paused or
 * after the game ends.
 */
using System;
using UnityEngine;

[Serializable]
public class SoldierAcitve : MonoBehaviour
{
    public StairSoldierAI beforeLanding;
    public ParachuteRocketSoldierAI afterLanding;
    public Transform terrainGround;
    public float distanceFromGround;

    public void Start()
    {
        beforeLanding.enabled = true;
    }

    public void Update()
    {
        if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
            return;
        // Landing is decided by straight-line distance to the ground transform's position, not by
        // height alone.
        if (Vector3.Distance(this.gameObject.transform.position, terrainGround.position) <= distanceFromGround)
        {
            afterLanding.enabled = true;
            beforeLanding.enabled = false;
        }
    }
}
