/*
 * Decides what happens when the object carrying this script hits something, by checking the other
 * object's tag against a long run of separate if blocks that all spawn their effects at this
 * object's own transform. Scenery tags only spawn a short-lived spark and then remove this object.
 * Counted targets (the rocket launcher, four cannons, eight machine guns, twelve oil tankers and
 * twelve enemy tanks) add one hit per contact to static counters that every instance of the script
 * shares. Only the hit that brings a target's count to its threshold replaces the target with
 * wreckage, plays the explosion and adds to the static tallies on GameControllerScript. Commando
 * tags die on the first hit, every matched branch destroys this object, and a tag that matches no
 * branch leaves it in the scene.
 */
using UnityEngine;

[System.Serializable]
public class EnvCollisionDetection : MonoBehaviour {

	/// <summary>
	/// Played with AudioSource.PlayClipAtPoint at this object's position when a counted target
	/// reaches its threshold. That call creates its own temporary audio source, so the sound keeps
	/// playing after this object is destroyed in the same step.
	/// </summary>
	public AudioClip explosionSound;
	/// <summary>
	/// Explosion effect spawned once a counted target is destroyed. Each instance is removed after
	/// timeOut seconds.
	/// </summary>
	public Transform dieEffectsPrefab;
	public Transform smallExplosion;
	/// <summary>
	/// Fire spawned at fixed world positions when the rocket launcher or an oil tanker is
	/// destroyed. Only the branches from OilTanker3 to OilTanker12 give it a lifetime,
	/// largeExpTimeOut.
	/// </summary>
	public Transform fireEffect;
	/// <summary>
	/// Spawned at this object's position and rotation on every hit that is not a kill. It is
	/// removed after timeOutSpark seconds, or after timeOut in the Help branch and in the
	/// OilTanker3 to OilTanker12 branches.
	/// </summary>
	public Transform sparkEffect;

	private Transform smallExplosionInstance;
	/// <summary>
	/// Scratch value reused by the cannon and oil tanker branches to place dieEffectsPrefab. Each
	/// branch sets it right before using it, so no value carries over from one collision to the
	/// next.
	/// </summary>
	private Vector3 explosionPosition;

	/// <summary>
	/// Read only for their transforms, which give the wreck's position and rotation for the
	/// matching CannonNormal tag. The object actually hit, other.gameObject, is the one that gets
	/// destroyed.
	/// </summary>
	public GameObject normalCannon1;
	public GameObject normalCannon2;
	public GameObject normalCannon3;
	public GameObject normalCannon4;
	/// <summary>
	/// Wreck prefab shared by all four cannon branches.
	/// </summary>
	public GameObject cannonlDestroy;




	/// <summary>
	/// Read only for its transform: the wreck is placed at its position shifted by (-9, +0.5, -7)
	/// and given its rotation.
	/// </summary>
	public GameObject rocketLanucherNormal;
	/// <summary>
	/// Wreck prefab instantiated in place of the launcher parts when the hundredth hit lands.
	/// </summary>
	public GameObject rocketLanucherDestroy;

	/// <summary>
	/// Counts RocketLanucher hits across every instance of this script. It has to be static because
	/// each instance destroys itself on its first collision, so a per-instance field would never
	/// get past 1. It goes back to 0 on the hundredth hit.
	/// </summary>
	[System.NonSerialized]
	private static int rocketLanucherCollisionCount;

	/// <summary>
	/// Wreck prefab placed, unrotated, at the matching MachBox object's position when a machine gun
	/// reaches 40 hits.
	/// </summary>
	public GameObject destroyMachine;
	public GameObject normalMachineGun;


	/// <summary>
	/// Hit counters for CannonNormal1 to CannonNormal4, one per cannon. Each is compared with 50
	/// and set back to 0 when it gets there, and each is static for the same reason as the launcher
	/// counter.
	/// </summary>
	[System.NonSerialized]
	private static int canonCollisionCount1;
	[System.NonSerialized]
	private static int canonCollisionCount2;
	[System.NonSerialized]
	private static int canonCollisionCount3;
	[System.NonSerialized]
	private static int canonCollisionCount4;

	/// <summary>
	/// Holds only the value CountHit last returned for whichever machine gun was hit. The real
	/// per-gun totals live in hitCounts under each tag, so the eight guns never share one count
	/// even though they write to this one field.
	/// </summary>
	[System.NonSerialized]
	private static int machineGunDestroyCount;
	[System.NonSerialized]
	private static int secMachineGunDestroyCount;
	/// <summary>
	/// Plays the same role as machineGunDestroyCount for the twelve Enemy tags.
	/// </summary>
	[System.NonSerialized]
	private static int enemyTankDestroyCount;

	/// <summary>
	/// Holds the last CountHit result for the tankers counted through hitCounts, which are
	/// OilTanker1 and OilTanker3 to OilTanker12. Their totals stay separate per tag.
	/// </summary>
	[System.NonSerialized]
	private static int oilTankerDestroyCount;
	/// <summary>
	/// OilTanker2 is the only tanker counted in this field instead of through hitCounts. It goes
	/// back to 0 on its sixtieth hit.
	/// </summary>
	[System.NonSerialized]
	private static int oilTankerDestroyCount2;

	//Hits taken by each machine gun, oil tanker and tank, by its tag
	[System.NonSerialized]
	private static System.Collections.Generic.Dictionary<string, int> hitCounts = new System.Collections.Generic.Dictionary<string, int>();




	/// <summary>
	/// Lifetime in seconds of dieEffectsPrefab instances and of the longer-lived sparks. As a
	/// private non-serialized field it is not shown in the Inspector, so it stays at 1.
	/// </summary>
	private float timeOut=1f;
	/// <summary>
	/// Spark lifetime used by most branches. It can be changed in the Inspector and defaults to
	/// 0.18 s.
	/// </summary>
	public float timeOutSpark=0.18f;
	[System.NonSerialized]
	public static int enemyHealth = 3;
	/// <summary>
	/// Set to true when any machine gun is destroyed, whichever gun it was, and never set back to
	/// false in this class. Being public static, it can be read without a reference to any
	/// instance.
	/// </summary>
	[System.NonSerialized]
	public static bool isMachineDestroy;
	public GameObject oilTanker1;
	public GameObject oilTanker2;
	/// <summary>
	/// Wreck prefab for every oil tanker. Each branch places it at its own fixed world position
	/// with rotation Euler(-90, 90, 0).
	/// </summary>
	public GameObject oilTankerDestroyed;
	/// <summary>
	/// Seconds before the fire effect of OilTanker3 to OilTanker12 is removed, 7 by default.
	/// </summary>
	public float largeExpTimeOut = 7f;

	/// <summary>
	/// Unity calls this on the first frame of contact, and it needs a non-kinematic Rigidbody on at
	/// least one of the two objects. The tag tests are separate ifs rather than else-ifs, so the
	/// remaining tests still run after a branch matches. Destroy(gameObject) is deferred until the
	/// end of the frame, so any code after it in a branch still runs.
	/// </summary>
	void  OnCollisionEnter ( Collision other   ){

		//For Terrain
		if (other.gameObject.tag=="Terrain") {
			// Scenery hit: a spark appears at this object's pose, the spark is removed after
			// timeOutSpark, and then this object is removed. Each plain scenery tag below repeats
			// these three steps.
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="Boundry") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}


		//For Other Objects
		if (other.gameObject.tag=="WoddenHouse") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="Fench") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="Tower") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="BrickBlock") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="SignalStop") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="Factory") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="Help") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			// Unlike the other scenery tags, this spark lives for timeOut (1 s) instead of
			// timeOutSpark.
			Destroy(impactClone1.gameObject, timeOut); 
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="Container") {
			//vibration when hit
			Handheld.Vibrate();
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="Box") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="Camp") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="Factory") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}

		if (other.gameObject.tag=="GraveYard") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
		if (other.gameObject.tag=="WreckedBuilding") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}
			


		//For Rocket Lanucher
		if (other.gameObject.tag=="RocketLanucher") {
			// The count is static, so hits from different instances add up. For example, the 99th
			// hit only sparks and the 100th enters the destroy branch.
			rocketLanucherCollisionCount ++;
			if(rocketLanucherCollisionCount==100){
				// Adds 10 to GameControllerScript.xpPoint and sets the static flag
				// isRocketLanucherDestroyed on that class.
				GameControllerScript.xpPoint += 10;
				GameControllerScript.isRocketLanucherDestroyed= true;
				// Once reset, any further object tagged RocketLanucher would need another 100
				// hits.
				rocketLanucherCollisionCount = 0;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				// Worked example: with the launcher at (10, 0, 20), the wreck goes to (1, 0.5, 13)
				// with the launcher's rotation.
				Vector3 position = new Vector3 ((rocketLanucherNormal.transform.position.x-9), rocketLanucherNormal.transform.position.y + 0.5f, rocketLanucherNormal.transform.position.z - 7);
				Quaternion rotation = rocketLanucherNormal.transform.rotation;

				//Destroy current rocket lanucher and add the destroyed version
				Destroy (GameObject.Find ("pac_3_lau0"));
				// GameObject.Find searches the whole scene by name on each call and returns a
				// single object, so each call removes at most one object with that name.
				Destroy (GameObject.Find ("pac_3_laun"));
				Destroy (GameObject.Find ("window"));
				// The object actually hit is removed as well as the named parts. All of these
				// removals take effect at the end of the frame.
				Destroy(other.gameObject);
				Instantiate (rocketLanucherDestroy, position, rotation);

				// The explosion uses the wreck's computed position and the launcher's rotation,
				// not this object's pose.
				Transform impactClone1 = Instantiate(dieEffectsPrefab, position , rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut);  


				//Diaplay fire effect
				Instantiate(fireEffect, new Vector3(-52.79785f,0.798625f,-0.6848311f), Quaternion.Euler(0, 0, 0));
				Destroy(gameObject);



			}else{
				// Every hit below the threshold only sparks and removes this object, leaving the
				// launcher in place.
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}
		// Objects tagged RocketDestroy are treated as scenery, with no counting.
		if (other.gameObject.tag=="RocketDestroy") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}




		//For Normal 4 cannons
		if (other.gameObject.tag=="CannonNormal1") {
			// Each cannon has its own static counter, so hits on one cannon never advance another.
			// The threshold is 50.
			canonCollisionCount1 ++;
			// Writes the running count for this cannon to the Unity console on every hit.
			print("Gun "+canonCollisionCount1);
			if(canonCollisionCount1==50){
				// Each cannon kill adds 5 to xpPoint and one to cannonGunDestroyedCount.
				GameControllerScript.xpPoint+=5;
				GameControllerScript.cannonGunDestroyedCount++;
				canonCollisionCount1 = 0;

				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Destroy (other.gameObject);
				// The wreck goes at normalCannon1's position shifted by (-11, +0.5, -7) with its
				// rotation. Cannons 2, 3 and 4 shift x by -13, -9 and -9 instead.
				Vector3 position = new Vector3 ((normalCannon1.transform.position.x-11), normalCannon1.transform.position.y + 0.5f, normalCannon1.transform.position.z - 7);
				Quaternion rotation = normalCannon1.transform.rotation;
				Destroy (other.gameObject);
				Instantiate (cannonlDestroy, position, rotation);
				// The explosion uses a fixed world position for each cannon, set apart from where
				// the wreck is placed, with the cannon's rotation.
				explosionPosition = new Vector3 (-46.77045f,-0.3317585f,17.44952f);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition, rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 
				Destroy(gameObject);

			}else{
				// Hits 1 to 49 on this cannon only spark.
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}	
		}

		//For Normal 4 cannons
		if (other.gameObject.tag=="CannonNormal2") {
			// Same flow as CannonNormal1, with its own counter and without the console print.
			canonCollisionCount2 ++;
			if(canonCollisionCount2==50){
				GameControllerScript.xpPoint+=5;
				GameControllerScript.cannonGunDestroyedCount++;
				canonCollisionCount2 = 0;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				// For example, with normalCannon2 at (0, 0, 0) the wreck lands at (-13, 0.5, -7).
				Vector3 position = new Vector3 (normalCannon2.transform.position.x -13 , normalCannon2.transform.position.y + 0.5f, normalCannon2.transform.position.z - 7);
				Quaternion rotation = normalCannon2.transform.rotation;
				Destroy (other.gameObject);
				Instantiate (cannonlDestroy, position, rotation);
				explosionPosition = new Vector3 (-58.13578f,-0.3317585f,17.44952f);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition, rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
			
		}

		//For Normal 4 cannons
		if (other.gameObject.tag=="CannonNormal3") {
			// Same flow again for the third cannon, with an x shift of -9 and its own fixed
			// explosion point.
			canonCollisionCount3 ++;
			if(canonCollisionCount3==50){
				GameControllerScript.xpPoint+=5;
				GameControllerScript.cannonGunDestroyedCount++;
				canonCollisionCount3 = 0;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Vector3 position = new Vector3 (normalCannon3.transform.position.x -9 , normalCannon3.transform.position.y + 0.5f, normalCannon3.transform.position.z - 7);
				Quaternion rotation = normalCannon3.transform.rotation;
				Destroy (other.gameObject);
				Instantiate (cannonlDestroy, position, rotation);
				explosionPosition = new Vector3 (-46.76529f,-0.3317585f,36.40991f);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition, rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}


		//For Normal 4 cannons
		if (other.gameObject.tag=="CannonNormal4") {
			// Fourth cannon: an x shift of -9, its own counter reset at 50, and its own fixed
			// explosion point.
			canonCollisionCount4 ++;
			if(canonCollisionCount4==50){
				GameControllerScript.xpPoint+=5;
				GameControllerScript.cannonGunDestroyedCount++;
				canonCollisionCount4 = 0;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Vector3 position = new Vector3 (normalCannon4.transform.position.x -9   , normalCannon4.transform.position.y + 0.5f, normalCannon4.transform.position.z - 7);
				Quaternion rotation = normalCannon4.transform.rotation;
				Destroy (other.gameObject);
				Instantiate (cannonlDestroy, position, rotation);
				explosionPosition = new Vector3 (-57.86148f,-0.3340163f,36.46279f);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition, rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}

		//Collision with destroyed cannon
		if (other.gameObject.tag=="CannonDestroy") {
			//vibration when hit
			Handheld.Vibrate();
			// Objects tagged CannonDestroy only spark and vibrate. They have no counter.
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}



		//For Machine guns
		if (other.gameObject.tag=="MachineGun") {
			// CountHit adds one to this gun's entry in hitCounts and returns the new total. For
			// example, a gun with 39 recorded hits returns 40 here and is destroyed.
			machineGunDestroyCount = CountHit(other.gameObject.tag);

			if(machineGunDestroyCount == 40){
				GameControllerScript.xpPoint+=3;
				// Removing the entry makes the next hit on this tag count from 1 again, because
				// CountHit treats a missing key as 0.
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.machineGunDestroyedCount++;

				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Destroy (other.gameObject);

				// An object tagged MachBox1 must exist in the scene. FindGameObjectWithTag returns
				// null when none does, and reading .transform on null throws. Each MachineGunN
				// branch reads its own MachBoxN.
				Vector3 position = GameObject.FindGameObjectWithTag("MachBox1").transform.position;

				// The wreck is placed unrotated at the marker's position, and the explosion below
				// reuses the same point.
				Instantiate (destroyMachine, position, Quaternion.Euler (0, 0, 0));

				Transform impactClone1 = Instantiate(dieEffectsPrefab, position , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				// Raised on every machine-gun kill, whichever gun it was.
				isMachineDestroy = true; 
				Destroy(gameObject);
			}else{
				// Hits 1 to 39 only spark, and the gun's entry in hitCounts keeps growing.
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}


		// MachineGun2 to MachineGun8 repeat this flow. They differ only in the tag counted and the
		// MachBox marker read.
		if (other.gameObject.tag=="MachineGun2") {
			machineGunDestroyCount = CountHit(other.gameObject.tag);

			if(machineGunDestroyCount == 40){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.machineGunDestroyedCount++;

				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Destroy (other.gameObject);

				// Needs an object tagged MachBox2, under the same null rule as MachBox1.
				Vector3 position = GameObject.FindGameObjectWithTag("MachBox2").transform.position;

				Instantiate (destroyMachine, position, Quaternion.Euler (0, 0, 0));

				Transform impactClone1 = Instantiate(dieEffectsPrefab, position , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 



				isMachineDestroy = true; 
				Destroy(gameObject);
			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}

		//Machine gun - 3
		if (other.gameObject.tag=="MachineGun3") {
			machineGunDestroyCount = CountHit(other.gameObject.tag);

			if(machineGunDestroyCount == 40){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.machineGunDestroyedCount++;

				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Destroy (other.gameObject);

				Vector3 position = GameObject.FindGameObjectWithTag("MachBox3").transform.position;

				Instantiate (destroyMachine, position, Quaternion.Euler (0, 0, 0));

				Transform impactClone1 = Instantiate(dieEffectsPrefab, position , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				isMachineDestroy = true; 
				Destroy(gameObject);
			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}


		//Machine gun - 4
		if (other.gameObject.tag=="MachineGun4") {
			// A separate hitCounts entry under MachineGun4, so for example 20 hits here and 20 on
			// MachineGun3 destroy neither gun.
			machineGunDestroyCount = CountHit(other.gameObject.tag);

			if(machineGunDestroyCount == 40){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.machineGunDestroyedCount++;

				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Destroy (other.gameObject);

				Vector3 position = GameObject.FindGameObjectWithTag("MachBox4").transform.position;

				Instantiate (destroyMachine, position, Quaternion.Euler (0, 0, 0));

				Transform impactClone1 = Instantiate(dieEffectsPrefab, position , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 
				isMachineDestroy = true; 
				Destroy(gameObject);
			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}

		//Machine gun - 5
		if (other.gameObject.tag=="MachineGun5") {
			// Fifth gun: its own entry, a threshold of 40 and the MachBox5 marker.
			machineGunDestroyCount = CountHit(other.gameObject.tag);

			if(machineGunDestroyCount == 40){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.machineGunDestroyedCount++;

				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Destroy (other.gameObject);

				Vector3 position = GameObject.FindGameObjectWithTag("MachBox5").transform.position;

				Instantiate (destroyMachine, position, Quaternion.Euler (0, 0, 0));

				Transform impactClone1 = Instantiate(dieEffectsPrefab, position , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 
				isMachineDestroy = true; 
				Destroy(gameObject);
			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}

		// Machine gun - 6
		if (other.gameObject.tag=="MachineGun6") {
			// Sixth gun: its own entry, a threshold of 40 and the MachBox6 marker.
			machineGunDestroyCount = CountHit(other.gameObject.tag);

			if(machineGunDestroyCount == 40){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.machineGunDestroyedCount++;

				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Destroy (other.gameObject);

				Vector3 position = GameObject.FindGameObjectWithTag("MachBox6").transform.position;

				Instantiate (destroyMachine, position, Quaternion.Euler (0, 0, 0));

				Transform impactClone1 = Instantiate(dieEffectsPrefab, position , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 
				isMachineDestroy = true; 
				Destroy(gameObject);
			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}

		//Machine gun - 7
		if (other.gameObject.tag=="MachineGun7") {
			// Seventh gun: its own entry, a threshold of 40 and the MachBox7 marker.
			machineGunDestroyCount = CountHit(other.gameObject.tag);

			if(machineGunDestroyCount == 40){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.machineGunDestroyedCount++;

				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Destroy (other.gameObject);

				Vector3 position = GameObject.FindGameObjectWithTag("MachBox7").transform.position;

				Instantiate (destroyMachine, position, Quaternion.Euler (0, 0, 0));

				Transform impactClone1 = Instantiate(dieEffectsPrefab, position , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				isMachineDestroy = true; 
				Destroy(gameObject);
			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}

		//Machine gun - 8
		if (other.gameObject.tag=="MachineGun8") {
			// Eighth and last gun: its own entry, a threshold of 40 and the MachBox8 marker.
			machineGunDestroyCount = CountHit(other.gameObject.tag);

			if(machineGunDestroyCount == 40){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.machineGunDestroyedCount++;

				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Destroy (other.gameObject);

				Vector3 position = GameObject.FindGameObjectWithTag("MachBox8").transform.position;

				Instantiate (destroyMachine, position, Quaternion.Euler (0, 0, 0));

				Transform impactClone1 = Instantiate(dieEffectsPrefab, position , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 
				isMachineDestroy = true; 
				Destroy(gameObject);
			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}



		//For Oil tankers

		if (other.gameObject.tag=="OilTanker1") {
			// OilTanker1 is counted through hitCounts like the machine guns, and 60 hits destroy
			// it.
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			// Writes this tanker's running count to the Unity console.
			print("oli"+oilTankerDestroyCount);
			if(oilTankerDestroyCount==60){
				
				GameControllerScript.xpPoint+=3;
				GameControllerScript.oilTankerDestroyedCount++;
				hitCounts.Remove(other.gameObject.tag);
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				// The explosion goes at a fixed world point, and the wreck and fire below use
				// their own fixed points instead of the tanker's transform.
				explosionPosition = new Vector3 (8.932901f,-2.003779f, 66.17589f);
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(8.039846f,0.2533888f,69.07909f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Instantiate (fireEffect,new Vector3(8.532406f,0.1764011f,68.66531f),Quaternion.Euler(0 ,0, 0));
				// The wreck and fire of this tanker get no lifetime here, unlike the fires from
				// OilTanker3 on.
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}

		if (other.gameObject.tag=="OilTanker2") {
			// Counted with its own static field instead of hitCounts. The result is the same: a
			// 60-hit threshold, then a reset to 0.
			oilTankerDestroyCount2 ++;
			print("oli"+oilTankerDestroyCount2);
			if(oilTankerDestroyCount2==60){
				
				GameControllerScript.xpPoint+=3;
				GameControllerScript.oilTankerDestroyedCount++;
				oilTankerDestroyCount2 = 0;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				// The explosion point has the same y and z as OilTanker1's, with a different x.
				explosionPosition = new Vector3 (31.61447f,-2.003779f, 66.17589f);
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(29.96345f,0.2533939f,69.07908f),Quaternion.Euler(-90 ,90, 0));

				//Display fire effect
				Instantiate (fireEffect, new Vector3(30.31514f, -0.1426058f, 68.02973f),Quaternion.Euler(0 ,0, 0));
				Destroy(gameObject);


			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}


		if (other.gameObject.tag=="OilTanker3") {
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			if(oilTankerDestroyCount==60){
				
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.oilTankerDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				// The explosion uses the position of the object that FindGameObjectWithTag returns
				// for this tag. The lookup still finds the tanker just hit because Destroy is
				// deferred, though with several objects under one tag it may return any one of
				// them.
				explosionPosition = GameObject.FindGameObjectWithTag("OilTanker3").transform.position;
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(94.26973f,0.9029191f, 62.94265f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Transform impactClone2 =Instantiate (fireEffect, new Vector3(94.26973f,0.9029191f, 62.94265f), Quaternion.Euler(0 ,0, 0)) as Transform;
				// The fire is removed after largeExpTimeOut seconds.
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				// Hits below the threshold on OilTanker3 to OilTanker12 make sparks that last
				// timeOut (1 s) instead of timeOutSpark.
				Destroy(impactClone1.gameObject, timeOut);  
				Destroy(gameObject);
			}
		}


		// OilTanker4 to OilTanker12 follow the OilTanker3 flow. Only the tag and the fixed
		// coordinates change, and the wreck and fire share one point in each branch.
		if (other.gameObject.tag=="OilTanker4") {
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			if(oilTankerDestroyCount==60){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.oilTankerDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				explosionPosition = GameObject.FindGameObjectWithTag("OilTanker4").transform.position;
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(109.2486f,0.9029191f, 62.94265f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Transform impactClone2 =Instantiate (fireEffect, new Vector3(109.2486f,0.9029191f, 62.94265f), Quaternion.Euler(0 ,0, 0)) as Transform;
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut);  
				Destroy(gameObject);
			}
		}

		// OilTanker5: its own hitCounts entry, 60 hits, and a fire that lasts largeExpTimeOut.
		if (other.gameObject.tag=="OilTanker5") {
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			if(oilTankerDestroyCount==60){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.oilTankerDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				explosionPosition = GameObject.FindGameObjectWithTag("OilTanker5").transform.position;
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(94.25847f,0.9029191f, 74.79527f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Transform impactClone2 =Instantiate (fireEffect, new Vector3(94.25847f,0.9029191f, 74.79527f), Quaternion.Euler(0 ,0, 0)) as Transform;
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut);  
				Destroy(gameObject);
			}
		}

		// OilTanker6: same steps, at its own fixed wreck point.
		if (other.gameObject.tag=="OilTanker6") {
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			if(oilTankerDestroyCount==60){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.oilTankerDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				explosionPosition = GameObject.FindGameObjectWithTag("OilTanker6").transform.position;
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(109.2408f,0.9029191f, 74.79527f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Transform impactClone2 =Instantiate (fireEffect, new Vector3(109.2408f,0.9029191f, 74.79527f), Quaternion.Euler(0 ,0, 0)) as Transform;
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut);  
				Destroy(gameObject);
			}
		}

		// OilTanker7: same steps, with the explosion at the tagged object's position.
		if (other.gameObject.tag=="OilTanker7") {
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			if(oilTankerDestroyCount==60){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.oilTankerDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				explosionPosition = GameObject.FindGameObjectWithTag("OilTanker7").transform.position;
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(94.2663f,0.9029191f, 86.96841f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Transform impactClone2 =Instantiate (fireEffect, new Vector3(94.2663f,0.9029191f, 86.96841f), Quaternion.Euler(0 ,0, 0)) as Transform;
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy(gameObject);
			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut);  
				Destroy(gameObject);
			}
		}

		// OilTanker8: same steps and the same 60-hit threshold.
		if (other.gameObject.tag=="OilTanker8") {
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			if(oilTankerDestroyCount==60){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.oilTankerDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound, transform.position);
				explosionPosition = GameObject.FindGameObjectWithTag("OilTanker8").transform.position;
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(109.162f,0.9029191f, 86.96841f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Transform impactClone2 =Instantiate (fireEffect, new Vector3(109.162f,0.9029191f, 86.96841f), Quaternion.Euler(0 ,0, 0)) as Transform;
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut);  
				Destroy(gameObject);
			}
		}

		// OilTanker9: same steps; every kill adds 3 xpPoint and one oilTankerDestroyedCount.
		if (other.gameObject.tag=="OilTanker9") {
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			if(oilTankerDestroyCount==60){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.oilTankerDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				explosionPosition = GameObject.FindGameObjectWithTag("OilTanker9").transform.position;
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(94.14717f,0.9029191f, 98.97761f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Transform impactClone2 =Instantiate (fireEffect, new Vector3(94.14717f,0.9029191f, 98.97761f), Quaternion.Euler(0 ,0, 0)) as Transform;
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut);  
				Destroy(gameObject);
			}
		}

		// OilTanker10: its wreck shares x and z with OilTanker8's except for z, because the
		// coordinates are fixed per branch.
		if (other.gameObject.tag=="OilTanker10") {
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			if(oilTankerDestroyCount==60){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.oilTankerDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				explosionPosition = GameObject.FindGameObjectWithTag("OilTanker10").transform.position;
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(109.162f,0.9029191f, 98.97761f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Transform impactClone2 =Instantiate (fireEffect, new Vector3(109.162f,0.9029191f, 98.97761f), Quaternion.Euler(0 ,0, 0)) as Transform;
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy(gameObject);


			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut);  
				Destroy(gameObject);
			}
		}

		// Each tag has its own hitCounts entry, so 60 hits split 30 and 30 across two tankers
		// destroy neither of them.
		if (other.gameObject.tag=="OilTanker11") {
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			if(oilTankerDestroyCount==60){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.oilTankerDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				explosionPosition = GameObject.FindGameObjectWithTag("OilTanker11").transform.position;
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition, Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(94.01842f,0.9029191f, 50.51791f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Transform impactClone2 =Instantiate (fireEffect, new Vector3(94.01842f,0.9029191f, 50.51791f), Quaternion.Euler(0 ,0, 0)) as Transform;
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut);  
				Destroy(gameObject);
			}
		}

		// As in every dictionary-counted tanker branch, the entry is removed on the sixtieth hit,
		// so a later object with this tag starts again from 1.
		if (other.gameObject.tag=="OilTanker12") {
			oilTankerDestroyCount = CountHit(other.gameObject.tag);
			if(oilTankerDestroyCount==60){
				GameControllerScript.xpPoint+=3;
				hitCounts.Remove(other.gameObject.tag);
				GameControllerScript.oilTankerDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				explosionPosition = GameObject.FindGameObjectWithTag("OilTanker12").transform.position;
				Destroy (other.gameObject);
				Transform impactClone1 = Instantiate(dieEffectsPrefab, explosionPosition , Quaternion.Euler (0, 0, 0)) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 

				//Create destroyed oil tanker
				Instantiate (oilTankerDestroyed,new Vector3(109.1831f,0.9029191f, 50.51791f),Quaternion.Euler(-90 ,90, 0));

				//Display Fire Effect
				Transform impactClone2 =Instantiate (fireEffect, new Vector3(109.1831f,0.9029191f, 50.51791f), Quaternion.Euler(0 ,0, 0)) as Transform;
				Destroy (impactClone2.gameObject, largeExpTimeOut);
				Destroy(gameObject);

			}else{
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut);  
				Destroy(gameObject);
			}
		}
			
		// Objects with this exact tag only spark, with no counter.
		if (other.gameObject.tag=="OilTankeDestroy") {
			Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
			Destroy(impactClone1.gameObject, timeOutSpark);  
			Destroy(gameObject);
		}


		//For Commandos
		if (other.gameObject.tag=="Commando1") {
			// Commandos need only one hit. Each adds 3 to xpPoint and one to
			// GameControllerScript.oilTankerDestroyedCount, the same tally the tankers use.
			GameControllerScript.xpPoint+=3;
			GameControllerScript.oilTankerDestroyedCount++;
			// The hit object needs an Animation component holding a state named
			// MRG_Daying_on_back. The legacy Animation indexer gives null for an unknown name, so
			// this assignment would then throw.
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
			// Layer 4 puts the clip above clips on lower layers, which legacy Animation blends
			// after higher ones, so this clip takes precedence. A speed of 0.7 plays it at 70% of
			// its normal rate.
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
			other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
			// Commando1 to Commando4 are removed 1.5 s later, which leaves the death clip time to
			// play. The CommandoSet4x tags wait 2 s.
			Destroy (other.collider.gameObject,1.5f);
			Destroy(gameObject);
		}


		if (other.gameObject.tag=="Commando2") {
			GameControllerScript.xpPoint+=3;
			GameControllerScript.oilTankerDestroyedCount++;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
			other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
			Destroy (other.collider.gameObject,1.5f);
			Destroy(gameObject);
		}

		if (other.collider.gameObject.tag=="Commando3") {
			GameControllerScript.xpPoint+=3;
			GameControllerScript.oilTankerDestroyedCount++;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
			other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
			Destroy (other.collider.gameObject,1.5f);
			Destroy(gameObject);
		}


		if (other.collider.gameObject.tag=="Commando4") {
			GameControllerScript.xpPoint+=3;
			GameControllerScript.oilTankerDestroyedCount++;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
			other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
			Destroy (other.collider.gameObject,1.5f);
			Destroy(gameObject);
		}

		// CommandoSet41 to CommandoSet44 differ from the Commando branches only in the 2-second
		// removal delay.
		if (other.collider.gameObject.tag=="CommandoSet41") {
			GameControllerScript.xpPoint+=3;
			GameControllerScript.oilTankerDestroyedCount++;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
			other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
			Destroy (other.collider.gameObject, 2);
			Destroy(gameObject);
		}

		if (other.collider.gameObject.tag=="CommandoSet42") {
			GameControllerScript.xpPoint+=3;
			GameControllerScript.oilTankerDestroyedCount++;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
			other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
			Destroy (other.collider.gameObject,2);
			Destroy(gameObject);
		}

		if (other.collider.gameObject.tag=="CommandoSet43") {
			GameControllerScript.xpPoint+=3;
			GameControllerScript.oilTankerDestroyedCount++;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
			other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
			Destroy (other.collider.gameObject, 2);
			Destroy(gameObject);
		}

		if (other.collider.gameObject.tag=="CommandoSet44") {
			GameControllerScript.xpPoint+=3;
			GameControllerScript.oilTankerDestroyedCount++;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
			other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
			other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
			Destroy (other.collider.gameObject,2);
			Destroy(gameObject);
		}


		//For enemy Tanks

		if (other.gameObject.tag=="Enemy1"||other.gameObject.tag=="Enemy2"||other.gameObject.tag=="Enemy3"||other.gameObject.tag=="Enemy4"||other.gameObject.tag=="Enemy5"||other.gameObject.tag=="Enemy6"||other.gameObject.tag=="Enemy7"
			||other.gameObject.tag=="Enemy8"||other.gameObject.tag=="Enemy9"||other.gameObject.tag=="Enemy10"||other.gameObject.tag=="Enemy11"||other.gameObject.tag=="Enemy12") {
			
			// The twelve Enemy tags share this block, but each keeps its own hitCounts entry. So
			// 40 hits on Enemy3 destroy Enemy3 even while Enemy7 sits at 39.
			enemyTankDestroyCount = CountHit(other.gameObject.tag);

			if(enemyTankDestroyCount == 40){
				// Each tank kill adds 5 to xpPoint and one to tankDestroyedCount.
				GameControllerScript.xpPoint+=5;
				GameControllerScript.tankDestroyedCount++;
				AudioSource.PlayClipAtPoint(explosionSound,transform.position);
				Destroy (other.gameObject);
				// Unlike the other counted targets, the explosion is placed at this object's pose,
				// the point where the last hit landed.
				Transform impactClone1 = Instantiate(dieEffectsPrefab, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOut); 
				// This runs after Destroy(other.gameObject) and still works, because destruction
				// is deferred and the tag can still be read during this frame.
				hitCounts.Remove(other.gameObject.tag);
				Destroy(gameObject);
			}else{
				// Hits 1 to 39 only spark.
				Transform impactClone1 = Instantiate(sparkEffect, transform.position, transform.rotation) as Transform;              
				Destroy(impactClone1.gameObject, timeOutSpark);  
				Destroy(gameObject);
			}
		}
	}

	//Counts one more hit on the target with that tag and returns its hits so far
	static int CountHit(string tag){
		// TryGetValue leaves count at 0 when the tag has no entry, so a first hit stores and
		// returns 1.
		int count;
		hitCounts.TryGetValue(tag, out count);
		// The pre-increment writes the new total back under the same key before returning it. For
		// example, an entry of 59 becomes 60, so the caller's == 60 test passes once and the
		// caller then removes the key.
		hitCounts[tag] = ++count;
		return count;
	}
}
