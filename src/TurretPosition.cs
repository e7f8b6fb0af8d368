/*
 * Fires the player's cannon from a touch on an on-screen fire button, or from holding M when
 * running in the Windows editor. Shots are limited to one per fireRate seconds. Each shot spends
 * one shared cannonRocket, spawns bullet at this transform, and adds a 0.2-second muzzle effect at
 * "TurretParticlePos". OnGUI also draws the button, larger and offset while it is pressed.
 */
using UnityEngine;

[System.Serializable]
public class TurretPosition:MonoBehaviour {

	public AudioClip Shot;
	public int timer=50;
	public int bulletspeed;
	private float nextFireTime;
	public int fireRate=2;	
	public GUIStyle rocketFont;
	public Transform bullet;
	public Transform tankCannonParticle;
	public GUISkin guiSkin;
	
	private Texture texFire;
	private Rect rectFire;
	private float SW;
	private float SH;
	
	private bool istexFire=true;

	//For recoded Button Positions Position
	private int btnpauseX;
	private int btnpauseY;
	private int btnpauseWidth;
	private int btnpauseHeight;
	
	private int btnFireSize;
	private int btnPosition;
		
	
	public virtual void  Start() {
	  	LoadMyResources();
		SW = Screen.width;
		SH = Screen.height;
		// Touch positions count y from the bottom, but GUI rects count from the top, so the hit
		// box is mirrored. With SH=1000 it spans y 64–300 from the bottom, matching the button
		// drawn at 700–936 from the top.
		rectFire=new Rect(SW-(SH*0.237f),SH-(SH*0.936f),SH*0.236f,SH*0.236f);
	
		//For recoded Button Positions Position
		btnpauseWidth=Screen.width/12;
		btnpauseHeight=btnpauseWidth;
		// The pause button is square, one twelfth of the screen width, kept half a width from the
		// right edge and centered vertically. For example, a 1200×720 screen gives a 100×100
		// button at x=1050, y=310.
		btnpauseX = Screen.width-btnpauseWidth-(btnpauseWidth/2);
		btnpauseY = (Screen.height/2 -btnpauseHeight/2);
		
		btnFireSize =(int) (Screen.height*0.18f);
		btnPosition = Screen.width-btnFireSize;
		
	}
	
	
	public virtual void  OnGUI() {
		GUI.skin = guiSkin;
		GUI.skin.customStyles[1].fontSize=Screen.height/45;
			if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed ||GameControllerScript.gameOver)
			return;
		
		if(Application.platform== RuntimePlatform.WindowsEditor){
			GUI.DrawTexture(new Rect(SW-(SH*0.237f)-5,(SH*0.7f)-5,SH*0.236f,SH*0.236f), texFire);
		}

		
		
		if(Application.platform!= RuntimePlatform.WindowsEditor){
		  for (int i=0;i<Input.touchCount;i++){
		  // istexFire reflects whichever touch is checked last and only affects which button size
		  // is drawn below.
		  if(rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount>0){
				istexFire=false;	
				if(GameControllerScript.isPause==false) {
					// If nextFireTime is more than fireRate seconds behind now, it is reset to
					// just before now, so exactly one shot fires. For example, with fireRate 2 and
					// nextFireTime 0, a touch at t=10 fires once and sets about 11.98. A touch at
					// t=11 then fires nothing, and one at t=12.5 fires and sets about 13.98.
					if(!(Time.time - fireRate <= nextFireTime)){
						 nextFireTime = Time.time- Time.deltaTime;
					}
						 while( nextFireTime < Time.time){
								FireRocket();
								GetComponent<AudioSource>().clip = Shot;
								string sound=PlayerPrefs.GetString("Sound Status");
								// Sound plays only when the stored "Sound Status" is "True" or
								// missing.
								if(sound=="True" || sound==string.Empty ) 
									GetComponent<AudioSource>().Play();
								 nextFireTime += fireRate;
						 }
   				 }
		  		}else
				istexFire=true;
  				}
		}else {
				if(Input.GetKey(KeyCode.M))
		 			ClickRocketButton();
			
		}
		
		if(Application.platform!= RuntimePlatform.WindowsEditor){

		if(!istexFire)	{
			// The pressed size shows for one GUI call and is then reset, so it stays only while a
			// touch keeps pressing the button.
			istexFire=true;
			GUI.DrawTexture(new Rect(SW-(SH*0.237f)-5,(SH*0.7f)-5,SH*0.236f,SH*0.236f), texFire);
			}else
			GUI.DrawTexture(new Rect(SW-(SH*0.237f),(SH*0.7f),SH*0.216f,SH*0.216f), texFire);
			
		}
   }
	
	
	public virtual void  ClickRocketButton() {
		istexFire=false;	

  		if(GameControllerScript.isPause==false) {

			if(!(Time.time - fireRate <= nextFireTime)){
				 nextFireTime = Time.time- Time.deltaTime;
			}
				 while( nextFireTime < Time.time){
						FireRocket();
						GetComponent<AudioSource>().clip = Shot;
						string sound=PlayerPrefs.GetString("Sound Status");
						if(sound=="True" || sound==string.Empty ) 
							GetComponent<AudioSource>().Play();
						 nextFireTime += fireRate;
				 }
   		 }else
		  	istexFire=true;
	
   }
	
	public virtual void  FireRocket() {
			// With no rockets left, nothing is spawned, but the caller's loop still plays the shot
			// sound and advances nextFireTime.
			if(GameControllerScript.cannonRocket!=0){
				GameControllerScript.cannonRocket-=1;

					//Instantiate
						 Instantiate(bullet, this.transform.position, this.transform.rotation);
					
					//Tank Cannon gun Firing
						Vector3 TurretParticlePosition=GameObject.Find("TurretParticlePos").transform.position;
						Quaternion TurretParticleRotation=GameObject.Find("TurretParticlePos").transform.rotation;
				 		Transform bulletclone = (Transform)Instantiate(tankCannonParticle, TurretParticlePosition,TurretParticleRotation);
           				Object.Destroy(bulletclone.gameObject, 0.2f);
		

			}	
	}
	
	public virtual void  LoadMyResources() {
		texFire=(Resources.Load("fire1",typeof(Texture)) as Texture);
	}
	
	public virtual void  Main() {
	}
}
