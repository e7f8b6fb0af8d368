/*
 * Schedules a helicopter's arrival, enemy activation, departure and removal as timed callbacks,
 * and plays the helicopter sound. Arrival and departure work by enabling the HeliAI component and
 * then the HeliAIReturn component. The static flag lets other code switch on enemy spawning.
 */
using UnityEngine;

[System.Serializable]
public class HeliScriptInvoke:MonoBehaviour {

	//Target Cube
	public GameObject TargetCube;

	//For Arriving
	public	HeliAI ArrivingScript;

	//For Departing
	public	HeliAIReturn DepartingScript;
	public	GameObject EnemyActive;
	public	GameObject DestroyHeli;
	public	bool startHeli=false;
	
	[System.NonSerialized]
	public static bool shouldInstanteH_enemy=false;
	public HeliEnemyInstantiate heliEnemyInstantiation;
	public AudioClip enemyHeliAudio; 
		
	public virtual void  Start() {
		startHeli=true;
	}

	public virtual void  EnemyInstantiateActive() {
		EnemyActive.SetActive(true);	
	}
	

	public virtual void  Update() {
			if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed ||GameControllerScript.gameOver)
			return;

		
			// startHeli is set in Start and cleared right after scheduling, so the four timers are
			// queued once. If the game starts paused, scheduling waits until it resumes.
			if(startHeli)
		 		{
				
					Invoke("EnemyInstantiateActive", 7);  //For Arriving

					Invoke("HeliflyToArrive", 0.5f);  //For Arriving
				
					Invoke("HeliflyToReturn", 10);  //For depaerting

					Invoke("HeliDestroy", 25);  //For Destroying
						
					
					startHeli=false;
					
					string sound=PlayerPrefs.GetString("Sound Status");
					if(sound=="True" || sound==string.Empty ) {
						GetComponent<AudioSource>().clip=enemyHeliAudio;
						GetComponent<AudioSource>().Play();
					}

				}


			if(HeliScriptInvoke.shouldInstanteH_enemy)
				{
					heliEnemyInstantiation.enabled=true;
				
				}


		
		
	}

	public virtual void  HeliflyToArrive() {
		ArrivingScript.enabled=true;
	}
	

   public virtual void  HeliflyToReturn() {
		DepartingScript.enabled=true;
		ArrivingScript.enabled=false;
	}


	public virtual void  HeliDestroy() {
		DestroyHeli.SetActive(false);
	}
	
	public virtual void  Main() {
	}
}
