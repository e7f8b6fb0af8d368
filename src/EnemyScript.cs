/*
 * Steers an enemy NavMeshAgent toward the object named "Player Tank" and, inside a distance band,
 * stops it and fires aimed bullets with a cooldown. Firing goes through a delayed Invoke, and the
 * cooldown in FireBullet limits the actual shots.
 */
using UnityEngine;

[System.Serializable]
public class EnemyScript : MonoBehaviour {

	public NavMeshAgent navObj;
	public GameObject navTarget;
	public Rigidbody bullet;
	public Transform enemyTurretPosition;
	public AudioClip bulletSound;
	/// <summary>
	/// Seconds between shots; it is added to Time.time when nextFire is set.
	/// </summary>
	private float fireRate = 2;
	private float nextFire;
	private bool isStopTank;

	public virtual void Start ()
	{
		navTarget = GameObject.Find ("Player Tank");
	}
	
	public virtual void Update ()
	{
		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
						return;
		// Looked up again each frame, so a replaced player object is picked up.
		navTarget = GameObject.Find ("Player Tank");
		if (!GameControllerScript.isPause) {
			if(!EnemyBulletCollision.isPlayerDestroyed)
			{
				navObj.destination = navTarget.transform.position;
				// Distances are truncated to int first. Example: 5.9 becomes 5, which is not above
				// 5, so the tank keeps driving.
				if (((int)Vector3.Distance (navTarget.transform.position, transform.position)) > 5 && ((int)Vector3.Distance (navTarget.transform.position, transform.position) < 20)) {
					// A new call is queued on every in-range frame, so calls pile up; only the
					// nextFire check lets one through per interval.
					Invoke ("FireBullet", 2.0f);
					navObj.Stop (true);
				} else {
					navObj.Resume ();
					isStopTank = false;
				}
			}

		} else {
			CancelInvoke ("FireBullet");
			navObj.Stop (true);
		}
	}

	public virtual void FireBullet ()
	{
		isStopTank = true;
		if (Time.time <= nextFire||EnemyBulletCollision.isPlayerDestroyed) {
						return;
				}
		
				string soundStatus = PlayerPrefs.GetString ("Sound Status");
				// Sound plays when the saved status is "True" or missing.
				if (soundStatus == "True" || soundStatus == string.Empty) {
						GetComponent<AudioSource>().clip = bulletSound;
						GetComponent<AudioSource>().Play ();
				}
		
				Rigidbody bulletClone = (Rigidbody)Instantiate (bullet, enemyTurretPosition.position, enemyTurretPosition.rotation);
				// Aiming at the target before reading transform.forward makes the force below
				// point at the player.
				bulletClone.transform.LookAt (navTarget.transform);

				bulletClone.GetComponent<Rigidbody>().AddForce (bulletClone.transform.forward * 25000);

				Destroy (bulletClone.gameObject, 0.5f);
				nextFire = Time.time + fireRate;
		}
}
