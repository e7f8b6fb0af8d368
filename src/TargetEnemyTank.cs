using System;
using UnityEngine;

//AN ENEMY TANK THAT TURNS TOWARD THE PLAYER TANK
//AI TANK. NOT PART OF THE MULTIPLAYER MODE.

[Serializable]
public class TargetEnemyTank : MonoBehaviour
{
    public Transform target; //PLAYER TANK
    public float speed; //SPEED OF THE TANK TURN

    public void Start()  //GAME START 
    {
        target = GameObject.Find("Player Tank").transform; //FIND PLAYER TANK
    }

    public void FixedUpdate() 
    {
        if((GameControllerScript.isPause == false) && (EnemyBulletCollision.isPlayerDestroyed == false)) ///IF GAME IS NOT IN PAUSE MODE
        {
            //TANK ROTATION SEQUENCE STARTS RIGHT HERE
            Vector3 relativePos = target.position - transform.position;                //DETERMINE THE TANK TURNING DIRECTION 
            float angleForThisFrame = speed * Time.deltaTime; 
            Vector3 newDirection = Vector3.RotateTowards(transform.forward, relativePos, angleForThisFrame, 0.0f);  //ROTATE IT RIGHT OR LEFT AS SEEN IN THE PREVIOUS LINE
            transform.rotation = Quaternion.LookRotation(newDirection);                                         //TARGET THE PLAYER TANK
            //TANK ROTATION SEQUENCE ENDS RIGHT HERE
        }   
        
    }
}
