/*
 * Moves a rocket soldier toward player with its Rigidbody until it is within attackDist. It then
 * faces the object named "Body" and starts a rocket attack that repeats every 10 seconds. Each
 * attack takes the "Rocket" child under "Marine_Troop_RocketGun" and gives it physics components
 * once. It then clones the rocket at rocketPostion, pushes the clone, plays the fire sound and
 * attack animation, and removes a rocket clone 3 seconds later. The soldier hides itself shortly
 * after its squat death animation starts.
 */
using UnityEngine;

[System.Serializable]
public class ParachuteRocketSoldierAI:MonoBehaviour {

	public float attackDist=5;
	private float tempspeed;
	public float localSpeed=9;
	public AnimationClip moveAnim;
	public AnimationClip attackAnim; 
	public AnimationClip dieAnim;
	public AnimationClip IdleAnim;
	private GameObject rocket;
	private GameObject rocketObject;
	private GameObject prefebRL;
	public GameObject rocketPostion;
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public AudioClip HeliRocketFireSound;
	
	
	public Transform target;
	public Transform model;
	public Transform player;
	
	public bool shouldNotRun;
	private bool isZombieHit;
	private bool isZombieRun;
	
	[System.NonSerialized]
	public static bool isZombieHitPlayer=false;
	
	private bool isRocketInstantiate;
	private bool isRigidBodyAdd;
	
	[System.NonSerialized]
	public static bool isRocketFire=false;
	
	private bool isAttackAnimationStart=false;
	
	public GameObject parachute;
	
	
	 public virtual void  Start() {
		parachute.gameObject.SetActive(false);
		
		tempspeed = localSpeed;
        model.GetComponent<Animation>()[moveAnim.name].wrapMode = WrapMode.Loop;
      
        model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Once;
        
		model.GetComponent<Animation>()[IdleAnim.name].wrapMode = WrapMode.Once;
		
		var childList=GameObject.Find("Marine_Troop_RocketGun").GetComponentsInChildren(typeof(Transform));
	}
		
    	
    	
    	
    public virtual void  Update() {
		
			if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed ||GameControllerScript.gameOver)
			return;
			   
		// shouldNotRun is set the first time the soldier reaches attackDist, so after that it
		// never walks again. In that state it only watches for the squat death animation.
		if (Vector3.Distance(model.position, player.position) <= attackDist || shouldNotRun ) {
            if(transform.GetComponent<Animation>().IsPlaying("MRG_Daying_squat")){
              	GetComponent<Animation>().Stop(moveAnim.name);
              	Invoke("DeathCall", 0.001f);
            
            }
        }else {
            //Make the zombie model rotate to the direction of zombie when it is not in the attackRadius
            
            isZombieHitPlayer=false;
            

            model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position),Time.deltaTime * 9);
            model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
                
             //Move the zombie model when it is not in the attackRadius
            Vector3 moveDirection = model.TransformDirection(0,0,localSpeed);
            GetComponent<Rigidbody>().MovePosition(new Vector3(GetComponent<Rigidbody>().position.x,GetComponent<Rigidbody>().position.y,GetComponent<Rigidbody>().position.z) + moveDirection*Time.deltaTime);
        
			GetComponent<Animation>().Play(moveAnim.name);
            
	  		
	  		// isZombieRun is set here and never cleared in this class, so the footstep sound plays
	  		// once, 0.1 seconds after the first walking frame.
	  		if(!(isZombieRun)){
	  			isZombieRun=true;
		  		Invoke("ZombieRun", 0.1f);
		  		
	  		}
	      	
        }
   		
        if (Vector3.Distance(model.position, player.position) <= attackDist) {  
            
            target = GameObject.Find("Body").transform;
            localSpeed = 0;
			
			
			
      		Attack(); //For rocket attack
			
			
			
			shouldNotRun=true;//Animation fall down reset
			
			this.GetComponent<Rigidbody>().useGravity=true;
			
        }   else{
        	
        	//To remove animation scale effect
        	 	GetComponent<Animation>()[attackAnim.name].layer =-1;
        	
        	  
        	  	// Restores the speed saved in Start after leaving attack range; the walk branch
        	  	// still stays skipped once shouldNotRun is set.
        	  	localSpeed = tempspeed;
        	  
      	   
        }  
    }
    
    
    
    
    public virtual void  HideRocket() {
    	// GameObject.Find returns one active object with this name, so when several rocket clones
    	// exist, only one is removed per call.
    	Destroy(GameObject.Find("Rocket(Clone)"));
    } 	
    	 
    public virtual void  Attack() {
		
	
		
    	target = GameObject.Find("Body").transform;

        var lookPos = target.position - transform.position;
        var rotation = Quaternion.LookRotation(lookPos *2);

        rotation.x = 0;
        rotation.z = 0;
        transform.rotation = rotation;	
        
        // The repeat starts only on the first Attack, with no delay and a 10 s period. Anim
        // therefore fires immediately and then every 10 seconds, and nothing in this class cancels
        // it.
        if(!(isAttackAnimationStart)){	
			InvokeRepeating("Anim", 0, 10.0f);
			isAttackAnimationStart=true;
		}
    }
	
    		
    	
 	public virtual void  ZombieHitPlayer() {

        var RandomNum=Random.Range(0,2);
        if(RandomNum==0) {
            GetComponent<AudioSource>().PlayOneShot(zombieAttack1 , 2);
        }else    {
            GetComponent<AudioSource>().PlayOneShot(zombieAttack2 , 2);
        }
    }
    	
    public virtual void  ZombieRun() {
    GetComponent<AudioSource>().PlayOneShot(zombieFootStep , 5);
    }
    	
    
    public virtual void  Anim() {
    	
    	
    	// While the die animation plays, no rocket is fired and isRocketFire is cleared.
    	if(GetComponent<Animation>().IsPlaying(dieAnim.name)) {
            isRocketFire=false;
        }else {
        	
        	var childList=GameObject.Find("Marine_Troop_RocketGun").GetComponentsInChildren(typeof(Transform));
        
   		
    		foreach(var child  in childList) {
    			if(child.gameObject.name=="Rocket"){	
    				child.gameObject.active=true;
    			
    				
    				
    				// The Rigidbody and BoxCollider are added only once, because a second
    				// AddComponent would stack components. Gravity is off, so clones fly along the
    				// applied force instead of dropping.
    				if(!(isRigidBodyAdd)){
    					child.gameObject.AddComponent(typeof(Rigidbody));
    				
    					child.gameObject.AddComponent(typeof(BoxCollider));
    					child.gameObject.tag="Rocket";
    					child.GetComponent<Rigidbody>().mass=2;
    					child.GetComponent<Rigidbody>().useGravity=false;
    					isRigidBodyAdd=true;
    				}
    				
				  	// isRocketInstantiate is only read in this class, never set, so every Anim
				  	// call clones a new rocket from the child.
				  	if(!(isRocketInstantiate)){
    					rocketObject=child.gameObject;
    				
    					rocketObject.transform.localScale = new Vector3(0.5f,0.4f,0.3f);
    					prefebRL = (GameObject)Instantiate(rocketObject , rocketPostion.transform.position,rocketPostion.transform.rotation);
						                
		  										
                    if(prefebRL.GetComponent<Rigidbody>()){
                    	isRocketFire=true;
						// The force vector is mainly along the soldier's local forward axis
						// (5000), with small upward and sideways parts, converted to world space.
						prefebRL.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(new Vector3(-10,100,5000)));
						string sound=PlayerPrefs.GetString("Sound Status");
						if(sound=="True" || sound==string.Empty ) 
							AudioSource.PlayClipAtPoint(HeliRocketFireSound,transform.position);
						
						
						model.GetComponent<Animation>().Stop(moveAnim.name);
        	    		model.GetComponent<Animation>()[attackAnim.name].layer =2;
        	    		model.GetComponent<Animation>().Play(attackAnim.name);
					
						
						isRocketFire=true;//For RL shoot
						//HideRocket
						Invoke("HideRocket", 3);
					}
					else
                    	Destroy(prefebRL         .gameObject);
    				}
    				
    				// After cloning, the original child is pushed about 100 units away on each
    				// local axis so it is out of view. It stays active, so the next Anim call can
    				// clone it again.
    				child.gameObject.transform.localPosition=new Vector3(100,100.294334f,100);

				}
			
			
    		}
 		}
    }
    
    public virtual void  DeathCall() {    
    	gameObject.SetActive(false);
    }
	
	public virtual void  Main() {
	}
}
