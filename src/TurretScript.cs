/*
 * Draws a "Rocket" GUI button and a label showing the shared cannonRocket count. Pressing the
 * button fires at most one shot per fireRate seconds, using the same catch-up timer as the touch
 * control. Each shot spends one rocket and launches a bullet Rigidbody from "TurrePosition" with a
 * 15000 push along this object's negative right axis. The bullet is destroyed after 0.5 seconds,
 * and a 0.2-second muzzle effect is shown.
 */
using UnityEngine;

[System.Serializable]
public class TurretScript:MonoBehaviour {

	public Rigidbody bullet;
	public AudioClip bulletSound;
	public Quaternion cannonBulletRotation;
	public Transform tankCannonParticle;
	private float nextFireTime;
	public int fireRate=2;	
	public GUIStyle rocketFont;

	public virtual void  OnGUI() {
		 // The button is 60 px square, 180 px from the right edge and 240 px below the center; for
		 // example, at 1280×720 it sits at x=1100, y=600.
		 if(GUI.Button(new Rect(Screen.width - 180,Screen.height/2+240,60,60),"Rocket")){
				if(!(Time.time - fireRate <= nextFireTime)){
				 nextFireTime = Time.time- Time.deltaTime;
				}
				 while(nextFireTime < Time.time){
						FireRocket();
						GetComponent<AudioSource>().clip = bulletSound ;
						GetComponent<AudioSource>().Play();
						 nextFireTime += fireRate;
				 }
		 }
		GUI.Label(new Rect(Screen.width - 300,Screen.height / 11,200,100),"Rocket :"+GameControllerScript.cannonRocket.ToString(),rocketFont);
   }
			
	
	
	public virtual void  FireRocket() {

			if(GameControllerScript.cannonRocket!=0){
				GameControllerScript.cannonRocket-=1;
				var bulletclone = (Rigidbody)Instantiate(bullet, GameObject.Find("TurrePosition").transform.position , cannonBulletRotation);
            	bulletclone.GetComponent<Rigidbody>().AddForce(transform.right * -15000);
           		Destroy(bulletclone.gameObject, 0.5f);
           		//Tank Cannon gun Firing
				Vector3 TurretParticlePosition=GameObject.Find("TurretParticlePos").transform.position;
				Quaternion TurretParticleRotation=GameObject.Find("TurretParticlePos").transform.rotation;
		 		Transform bulletclone2 = (Transform)Instantiate(tankCannonParticle, TurretParticlePosition,TurretParticleRotation);
           		Destroy(bulletclone2.gameObject, 0.2f);

			}
		

	}
	
	
	public virtual void  Main() {
	}
}
