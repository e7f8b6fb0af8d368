/*
 * Drives a soldier that turns toward player on the horizontal plane and advances with its
 * Rigidbody until it is within attackDist. It then plays the run animation, and once within
 * runDistance of player2 it faces the object named "Player", stops, freezes its body and attacks.
 * Attack spawns a short-lived flame and casts a ray toward the "Capsule" object. When the ray's
 * first hit is tagged "Player", the hit and its reflection are drawn as debug lines.
 */
using UnityEngine;

[System.Serializable]
public class HeliSoldierAI:MonoBehaviour {

	public float attackDist=0.1f;
	public float runDistance=0.1f;
	public Transform player;
	public Transform player2;
	public AnimationClip moveAnim;
	public AnimationClip attackAnim;
	public AnimationClip idleAnim;
	public AnimationClip runAnim;
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public Transform model;
	public Transform target;
	public Transform checkHitByEnemy;
	
	private float tempspeed;
	public float localSpeed=0.8f;
	public bool jump=true;
	public GameObject flame;
	public GameObject rocketPostion;
	public Transform posGo;
	
	public ParachuteRocketSoldierAI AIScriptInvoke;
	
	
    public virtual void  Start() {
		tempspeed = localSpeed;
    	 //Make the attack animation play once
        model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Once;
	}
   
    	
    public virtual void  Update() {
        // jump is cleared on the first frame the model is within attackDist, so from then on this
        // walking branch is skipped even if the player moves away.
        if (Vector3.Distance(model.position, player.position) <= attackDist || !(jump))  {
        
        }  
        else {
            if((this.GetComponent<Animation>().IsPlaying("Daying_on_belt")  || this.GetComponent<Animation>().IsPlaying("Daying_squat")  || this.GetComponent<Animation>().IsPlaying("Daying_on_back"))) {
                print("a");
            }
            else {
                model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position),Time.deltaTime * 9);
                // Keeping only the yaw stops the soldier tilting when the player is higher or
                // lower.
                model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
                
                //Move the player when it is not in the attackRadius
                Vector3 moveDirection = model.TransformDirection(0,0,localSpeed);
                // The step is localSpeed units per second along the model's forward axis. For
                // example, 0.8 times a 0.02 s frame gives 0.016 units.
                GetComponent<Rigidbody>().MovePosition(new Vector3(GetComponent<Rigidbody>().position.x,GetComponent<Rigidbody>().position.y,GetComponent<Rigidbody>().position.z) + moveDirection*Time.deltaTime);
               
            }
            
        }     
        
        if (Vector3.Distance(model.position, player.position) <= attackDist)  {
            jump=false;
            GetComponent<Animation>().Play(runAnim.name);
            
            if((Vector3.Distance(model.position, player2.position) <= 0))  {
                AIScriptInvoke.enabled=true;
            }
            
            if((Vector3.Distance(model.position, player2.position) <= runDistance))  {
                
                target = GameObject.Find("Player").transform;
                var lookPos = target.position - transform.position;
                var rotation = Quaternion.LookRotation(lookPos * 2);
				checkHitByEnemy= GameObject.Find("Capsule").transform;

                // Zeroing the x and z quaternion parts leaves a rotation about the vertical axis,
                // so the soldier stays upright while facing the player.
                rotation.x = 0;
                rotation.z = 0;
                transform.rotation = rotation;
				localSpeed = 0;
				
				GetComponent<Animation>().Stop(runAnim.name);

                Attack();
               this.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;

            }   
        }    
		
    }  
    	
    public virtual void  Attack() {

		GameObject flameObject=null;

        // A flame is created only when neither the attack animation nor any of the dying
        // animations is playing; otherwise flameObject stays null.
        if (!model.GetComponent<Animation>().IsPlaying(attackAnim.name) && !model.GetComponent<Animation>().IsPlaying("Daying_on_belt")  && !model.GetComponent<Animation>().IsPlaying("MRG_Daying_squat") && !model.GetComponent<Animation>().IsPlaying("Daying_squat")) {
            //Create a flame effect
        	flameObject=(GameObject) Instantiate(flame, posGo.transform.position,posGo.transform.rotation);
		}
        
        model.GetComponent<Animation>()[attackAnim.name].layer=1;
      	model.GetComponent<Animation>().Play(attackAnim.name);
        // Each flame lasts 0.07 seconds. Because Attack runs every frame in range, a new flash
        // appears whenever the attack animation is no longer playing.
        Destroy(flameObject,0.07f);
        GetComponent<Animation>().CrossFade(idleAnim.name,0.2f);
        model.GetComponent<Animation>().Stop(idleAnim.name);
        
        
        var direction =checkHitByEnemy.transform.position-transform.position;
  
        var hit= new RaycastHit(); 
		var RandomNum=Random.Range(0,5);
      
        if (Physics.Raycast (transform.position, direction, out hit)  && hit.collider.tag=="Player")    {
            var hitVector = hit.point - transform.position;
            var reflection = Vector3.Reflect(hitVector,hit.normal);
            Debug.DrawLine(transform.position, hit.point, Color.red);
            Debug.DrawRay(hit.point, reflection, Color.green);
        }    
    }
	
	public virtual void  Main() {
	}
}
