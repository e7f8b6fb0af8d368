/*
 * Aims an enemy machine gun at the object named "Player Tank" and fires at it while it is under 35
 * units away. Update turns the gun each frame and calls FireBullet, which limits the rate of shots
 * through nextFire. Each shot sets isMachineFire, which Update then uses to start the firing
 * sound.
 */
using UnityEngine;

public class MachineGunScript : MonoBehaviour {

	public Transform target;
	public Transform bulletPosition, bulletRotation;
	public GameObject bullet;
	public AudioClip machineGunSound;
	private float fireRate = 0.2F;
	private float machineGunDelay = 3;
	private float nextTimeFire;
	public float nextFire;
	public float bulletSpeed = 8f;
	public float speed ;
	private float distance;
	private bool isMachineFire;

	// Use this for initialization
	void Start () {

		isMachineFire = false;
		target = GameObject.Find ("Player Tank").transform;
		
	}



	// Update is called once per frame
	void Update () {

		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
			return;

		if (!GameControllerScript.isPause) {

			if (isMachineFire)
				if (!GetComponent<AudioSource> ().isPlaying) {
					GetComponent<AudioSource> ().clip = machineGunSound;
					
					// Sound plays only when the saved Sound Status is "True" or has never been
					// saved.
					if (PlayerPrefs.GetString ("Sound Status") == "True" || PlayerPrefs.GetString ("Sound Status") == string.Empty) {
						GetComponent<AudioSource> ().Play ();
					}
					isMachineFire = true;
				} else {
					// This else belongs to the inner if, so the flag clears while the clip is
					// still playing, and a new shot is needed to start the sound again.
					isMachineFire = false;
				}


			

			if (!EnemyBulletCollision.isPlayerDestroyed) {

				// tank will aim at player position
				var targetToAim = (target.position - transform.position);
				
				// distance between tank & player
				distance = Vector3.Distance (target.position, transform.position);
				
				if (distance >= 35 || distance <= -35) {
					return;
				} else {
					var step = speed * Time.deltaTime;
					// Turns the forward axis away from the player by at most speed × deltaTime
					// radians, because bullets leave along the local negative Z axis.
					var newDir = Vector3.RotateTowards (transform.forward, -targetToAim, step, 0.0F);
					transform.rotation = Quaternion.LookRotation (newDir);
					Invoke ("FireBullet", 0);
				}
				
				
			}

		}
	}

	public virtual void  FireBullet (){

		// With fireRate 0.2, a shot at 1.0 s sets nextFire to 1.2, so calls up to that time fire
		// nothing.
		if (Time.time <= nextFire){
			return;	
		}


			isMachineFire = true;
			GameObject BulletHandler = (GameObject)Instantiate (bullet, bulletPosition.position, bulletRotation.rotation);
			
			BulletHandler.GetComponent<Rigidbody> ().velocity = transform.TransformDirection (new Vector3 (0, 0, -bulletSpeed));
			
			// Keeps the new bullet from colliding with this gun's own collider.
			Physics.IgnoreCollision (BulletHandler.GetComponent<Collider> (), GetComponent<Collider> (), true);
			
			Destroy (BulletHandler.gameObject, 0.5f);
			
			nextFire = Time.time + fireRate;
			

	}


}
