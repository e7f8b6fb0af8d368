/*
 * Handles a rocket's collisions. Each hit on an object tagged "Player" lowers the shared health by
 * 10, hides bullet, spawns a 3-second explosion and plays the fire sound. When health reaches
 * zero, the hit also marks the player destroyed, switches the death camera, spawns death effects,
 * destroys the player and "Player Tank", and pauses the game. Hits on "Terrain" or untagged
 * objects only spawn the explosion.
 */
using UnityEngine;

[System.Serializable]
public class RocketScript:MonoBehaviour {

	public Transform bullet;
	public GameObject prefebExplosion;
	public Transform dieEffectsPrefab;
	public AudioClip HeliRocketFireSound;
	public AudioClip explosionSound;
	
    	public virtual void  Start() {
    	}
    	
    	
    	public virtual void  Update() {
    	    	
	    	}
  
    public virtual void  OnCollisionEnter(Collision collision) {
    	
		    	if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed ||GameControllerScript.gameOver)
				return;
		
        if(collision.gameObject.tag == "Player") {
        	
         		GameControllerScript.isHealthFall=true;	
            
            	// For example, starting at 25, three hits give 15, then 5, then -5; the third hit
            	// enters the death branch because it checks <= 0.
            	GameControllerScript.maxHealth-=10;
            
           		if(GameControllerScript.maxHealth<=0)
           			 EnemyBulletCollision.isPlayerDestroyed=true;
            
            if(GameControllerScript.maxHealth<=0) {
				EnemyBulletCollision.isPlayerDestroyed=true;
				SecondView.cameraChangeDeath=true;
            
            
                Destroy(collision.gameObject,0.1f);
              
                string soundStatus=PlayerPrefs.GetString("Sound Status");
				if(soundStatus=="True" || soundStatus==string.Empty ) 
                	AudioSource.PlayClipAtPoint(explosionSound,transform.position);
                	
               Transform destroyPlayer  = (Transform)Instantiate(dieEffectsPrefab, transform.position,transform.rotation);
                Destroy(destroyPlayer.gameObject , 1.0f);
                
                Destroy(GameObject.Find("Player Tank"), 5);
                Destroy(gameObject);
                GameControllerScript.isPause=true;
                
            }  
			// Destroy(gameObject) takes effect at the end of the frame, so the explosion and sound
			// below still run on the fatal hit.
			bullet.gameObject.SetActive(false);
           
            
            GameObject prefebRL = (GameObject)Instantiate(prefebExplosion , transform.position,transform.rotation);
            	Destroy(prefebRL, 3);
            	
      		string sound=PlayerPrefs.GetString("Sound Status");
			if(sound=="True" || sound==string.Empty ) {
				GetComponent<AudioSource>().volume=1;
				AudioSource.PlayClipAtPoint(HeliRocketFireSound,transform.position);
			}
        }    
        
        
        
        else if(collision.gameObject.tag == "Terrain" || collision.gameObject.tag == "Untagged" ){
			GameObject prefebRL = (GameObject)Instantiate(prefebExplosion , transform.position,transform.rotation);
            	Destroy(prefebRL, 3);

        }
        
    }     
	
	public virtual void  Main() {
	}
}
