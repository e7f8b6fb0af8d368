/*
 * Moves a soldier in two phases. While climbUp is true it descends along the model's local down
 * axis toward player. Once within attackDist it switches for good to running toward player2.
 * Within runDistance of player2 it faces the object named Player, stops and calls Attack each
 * frame. During descent a dying clip turns on gravity, pushes the model sideways and schedules
 * DeathCall to deactivate the soldier after two seconds. Update does nothing while paused, after
 * the player is destroyed or on game over.
 */
using System;
using UnityEngine;

[Serializable]
public class StairSoldierAI : MonoBehaviour
{
    public float attackDist = 0.1f;
    public float runDistance = 0.1f;
    public Transform player;
    public Transform player2;
    public Transform target;
    public Transform checkHitByEnemy;
    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public AnimationClip runAnim;
    public AudioClip zombieFootStep;
    public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;
    public Transform model;
    private float tempspeed;
    public float localSpeed = 4;
    /// <summary>
    /// Descent phase flag; Update clears it on reaching attackDist and never sets it back.
    /// </summary>
    public bool climbUp = true;
    public GameObject flame;
    public GameObject rocketPostion;
    public Transform posGo;
    public void Start()
    {
        tempspeed = localSpeed;
    }

    public void Update()
    {
        if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
            return;
        if (Vector3.Distance(model.position, player.position) > attackDist)
        {
            if (climbUp)
            {
                if (model.GetComponent<Animation>().IsPlaying("Daying_squat") ||
                model.GetComponent<Animation>().IsPlaying("Daying_on_back") ||
                model.GetComponent<Animation>().IsPlaying("Daying_lying"))
                {
                    // Lets the dying model fall and drift along negative x before DeathCall hides
                    // it.
                    model.GetComponent<Rigidbody>().useGravity = true;
                    model.GetComponent<Rigidbody>().AddForce(-10, 0, 0);
                    // Scheduled again on each frame that a dying clip is seen.
                    Invoke("DeathCall", 2);
                    model.GetComponent<Animation>().Stop(moveAnim.name);
                }
                else
                {
                    model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
                    model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
                    // Negative local y moves the body down in the model's frame; with localSpeed 4
                    // and a 0.02 second frame it moves 0.08 units.
                    Vector3 velocity = model.TransformDirection(0, -localSpeed, 0);
                    this.GetComponent<Rigidbody>().MovePosition(new Vector3(GetComponent<Rigidbody>().position.x, GetComponent<Rigidbody>().position.y, GetComponent<Rigidbody>().position.z) + velocity * Time.deltaTime);
                }
            }

        }
        // Entered either after descent has ended or on the frame the model first comes within
        // attackDist of player.
        if (!climbUp || Vector3.Distance(model.position, player.position) <= attackDist)
        {
            climbUp = false;
            model.GetComponent<Animation>().Stop(moveAnim.name);
            model.GetComponent<Animation>().Play(runAnim.name);
            // Freezes position each frame; the in-range branch below replaces this with
            // rotation-only freezing on the same frame.
            this.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
            // Distance is measured from the model, but this object's Rigidbody is what moves.
            if (Vector3.Distance(model.position, player2.position) > attackDist)
            {
                model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player2.position - model.position), Time.deltaTime * 9);
                model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
                Vector3 velocity = model.TransformDirection(0, 0, localSpeed);
                this.GetComponent<Rigidbody>().MovePosition(new Vector3(GetComponent<Rigidbody>().position.x, GetComponent<Rigidbody>().position.y, GetComponent<Rigidbody>().position.z) + velocity * Time.deltaTime);
            }

            // Attacking needs the model within runDistance of player2, while running stops once it
            // is within attackDist of player2.
            if (Vector3.Distance(model.position, player2.position) <= runDistance)
            {
                target = GameObject.Find("Player").transform;
                var targetDirection = target.position - this.transform.position;
                var lookat = Quaternion.LookRotation(targetDirection * 2);
                checkHitByEnemy = GameObject.Find("Capsule").transform;
                lookat.x = 0;
                lookat.z = 0;
                this.transform.rotation = lookat;
                // With speed at zero, later frames make no further movement toward player2.
                localSpeed = 0;
                model.GetComponent<Animation>().Stop(runAnim.name);
                Attack();
                this.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
            }



        }
    }

    /// <summary>
    /// Hides the whole soldier object; it is invoked two seconds after a dying clip is seen during
    /// descent.
    /// </summary>
    public void DeathCall()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Spawns a 0.07 second flame unless the attack clip or a dying clip is playing, then plays the
    /// attack clip on layer 1. It casts a ray toward checkHitByEnemy and draws debug lines only on
    /// a hit tagged Player.
    /// </summary>
    public void Attack()
    {
        GameObject flameObject = null;
        if (!model.GetComponent<Animation>().IsPlaying(attackAnim.name)
            && !model.GetComponent<Animation>().IsPlaying("Daying_on_back")
            && !model.GetComponent<Animation>().IsPlaying("Daying_lying")
            && !model.GetComponent<Animation>().IsPlaying("Daying_squat"))
        {
            flameObject = (GameObject)Instantiate(flame, posGo.transform.position, posGo.transform.rotation);
        }
        
        // Layer 1 lets the attack clip override run and move clips playing on lower layers.
        model.GetComponent<Animation>()[attackAnim.name].layer = 1;
        model.GetComponent<Animation>().Play(attackAnim.name);
        Destroy(flameObject, 0.07f);
        this.GetComponent<Animation>().CrossFade(idleAnim.name, 0.2f);
        model.GetComponent<Animation>().Stop(idleAnim.name);
        // Update sets checkHitByEnemy to the Capsule object before calling Attack, so the ray aims
        // there.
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
}
