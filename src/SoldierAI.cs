/*
 * Drives a ground soldier that walks toward player and, once within attackDist, stops and attacks
 * on every frame. Update measures the distance from the model to player. While out of range it
 * turns the model and moves this object's Rigidbody; in range it calls Attack. localSpeed is set
 * to zero during the attack and restored from tempspeed, which Start captures. Start also mutes
 * the scene's EnemyFireSound source, and EnemySound unmutes it three seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class SoldierAI : MonoBehaviour
{
    public float attackDist = 0.1f;
    public Transform player;
    public Transform target;
    public Transform checkHitByEnemy;
    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public AudioClip zombieFootStep;
    public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;
    public Transform model;
    /// <summary>
    /// Copy of the configured localSpeed taken in Start, used to restore movement after localSpeed
    /// is zeroed while attacking.
    /// </summary>
    private float tempspeed;
    public float localSpeed = 0.8f;
    public GameObject flame;
    public GameObject rocketPostion;
    public Transform posGo;

    public void Start()
    {
        tempspeed = localSpeed;
        // Walking loops continuously, while the attack clip plays one pass per Play call.
        model.GetComponent<Animation>()[moveAnim.name].wrapMode = WrapMode.Loop;
        model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Once;
        // EnemySound runs after three seconds and reverses the mute applied on the next line; both
        // need a scene object named EnemyFireSound with an AudioSource.
        Invoke("EnemySound",3);
        GameObject.Find("EnemyFireSound").GetComponent<AudioSource>().mute=true;
    }

    public void Update()
    {
        if (Vector3.Distance(model.position, player.position) > attackDist)
        {
            // While either dying clip plays, the soldier neither turns nor moves.
            if (model.GetComponent<Animation>().IsPlaying("Daying_on_belt") || model.GetComponent<Animation>().IsPlaying("Daying_squat"))
            {
                model.GetComponent<Animation>().Stop(moveAnim.name);
            }
            else
            {
                // Turns toward the player by a fraction each frame, then keeps only the yaw so the
                // model stays upright.
                model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
                model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
                // Forward along the model's facing at localSpeed units per second; with 0.8 and a
                // 0.02 second frame the body moves 0.016 units.
                Vector3 velocity = model.TransformDirection(0, 0, localSpeed);
                this.GetComponent<Rigidbody>().MovePosition(new Vector3(GetComponent<Rigidbody>().position.x, GetComponent<Rigidbody>().position.y, GetComponent<Rigidbody>().position.z) + velocity * Time.deltaTime);
                model.GetComponent<Animation>().Play(moveAnim.name);
            }
        }

        if (Vector3.Distance(model.position, player.position) <= attackDist)
        {
            target = GameObject.Find("Player").transform;
            var targetDirection = target.position - this.transform.position;
            var lookat = Quaternion.LookRotation(targetDirection*2);
            checkHitByEnemy = GameObject.Find("Capsule").transform;
            lookat.x = 0;
            lookat.z = 0;
            this.transform.rotation = lookat;
            // Stops walking while in range; the else branch restores tempspeed once the player
            // moves away.
            localSpeed = 0;
            Attack();
            this.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        }
        else
        {
            // Puts the attack clip back on a layer below the walk clip, undoing the layer 1 that
            // Attack sets.
            model.GetComponent<Animation>()[attackAnim.name].layer = -1;
            localSpeed = tempspeed;
        }
    }

    /// <summary>
    /// Runs one attack frame. It spawns a flame unless the attack clip or a dying clip is already
    /// playing, then plays the attack clip on layer 1. It also casts a ray toward checkHitByEnemy,
    /// which draws debug lines only when it hits a collider tagged Player.
    /// </summary>
    public void Attack()
    {
        GameObject flameObject=null;
        if (!model.GetComponent<Animation>().IsPlaying(attackAnim.name)
            && !model.GetComponent<Animation>().IsPlaying("Daying_on_belt")
            && !model.GetComponent<Animation>().IsPlaying("MRG_Daying_squat")
            && !model.GetComponent<Animation>().IsPlaying("Daying_squat"))
        {
          flameObject = (GameObject)Instantiate(flame, posGo.transform.position, posGo.transform.rotation);        
        }

        model.GetComponent<Animation>()[attackAnim.name].layer = 1;
        model.GetComponent<Animation>().Play(attackAnim.name);
        // The flame lives 0.07 seconds, so it shows only as a brief flash.
        Destroy(flameObject, 0.07f);
        // The crossfade goes through this object's Animation, while the stop goes through the
        // model's.
        this.GetComponent<Animation>().CrossFade(idleAnim.name, 0.2f);
        model.GetComponent<Animation>().Stop(idleAnim.name);
        Vector3 direction = checkHitByEnemy.transform.position - this.transform.position;
        RaycastHit hit;
        int sound = UnityEngine.Random.Range(0, 5);
        if (Physics.Raycast(this.transform.position, direction, out hit))
        {
            if (hit.collider.tag == "Player")
            {
                Vector3 pos = hit.point - this.transform.position;
                Vector3 reflect = Vector3.Reflect(pos, hit.normal);
                Debug.DrawLine(this.transform.position, hit.point, Color.red);
                Debug.DrawRay(hit.point, reflect, Color.green);
            }
        }
    }
    public void EnemySound() {
        GameObject.Find("EnemyFireSound").GetComponent<AudioSource>().mute=false;
    }
}
