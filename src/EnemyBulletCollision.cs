/*
 * Handles an enemy shell hitting something, using statics that every shell shares. A hit on a
 * Player-tagged object takes 10 off GameControllerScript.maxHealth, shows a short explosion at the
 * Player Tank and removes the shell. Once health is 0 or less, it marks the player destroyed, sets
 * SecondView's death-camera flag, plays the explosion if sound is on, leaves a wreck and destroys
 * the tank. Hits on Terrain or Fench only remove the shell.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent(typeof(AudioSource))]

public class EnemyBulletCollision : MonoBehaviour {

    public AudioClip explosionSound;
    public Transform dieEffectsPrefab;
    public Transform smallExplosion;
   
    public float timeOut=3.0f;
    [System.NonSerialized]
    public static int countBulletCollision = 0;
    [System.NonSerialized]
    public static bool isPlayerDestroyed=false;
    [System.NonSerialized]
    public static int playerPower = 100;

	/// <summary>
	/// Every shell runs this as it starts, so the shared values return to full power, no hits and
	/// not destroyed whenever a new shell appears.
	/// </summary>
	public virtual void Start () 
	{

        playerPower = 100;
        countBulletCollision = 0;
        isPlayerDestroyed = false;

    }

    public virtual void OnCollisionEnter(Collision other)
    {
        // While paused, after the player's death or at game over, a collision does nothing and the
        // shell stays in the scene.
        if (GameControllerScript.isPause || isPlayerDestroyed || GameControllerScript.gameOver)
            return;

        if ((other.gameObject.tag == "Player"))
        {
            countBulletCollision++;


           
            GameControllerScript.isHealthFall = true;
            if (countBulletCollision==1)
            {
                countBulletCollision = 0;
                GameControllerScript.maxHealth= GameControllerScript.maxHealth - 10;
                Transform clone = (Transform)Instantiate(smallExplosion,
                                GameObject.Find("Player Tank").transform.position, Quaternion.Euler(0, 0, 0));
                Destroy(clone.gameObject, 0.9f);
                Destroy(gameObject);
            }
            else
            {

                Transform clone = (Transform)Instantiate(smallExplosion,
                                GameObject.Find("Player Tank").transform.position, Quaternion.Euler(0, 0, 0));
                Destroy(clone.gameObject, 0.9f);
                Destroy(gameObject);
            }
           

            // The shell is already queued for destruction here, but Unity defers Destroy until
            // after the current update, so the rest of this method still runs.
            if(GameControllerScript.maxHealth <= 0)
            {
                print("True");
                isPlayerDestroyed=true;
                SecondView.cameraChangeDeath = true;
                Destroy(other.gameObject,0.1f);
                string status = PlayerPrefs.GetString("Sound Status");
                // An unset key reads as an empty string, so sound plays unless the setting holds
                // something other than True.
                if (status == "True" || status == string.Empty)
                {
                   
                    AudioSource.PlayClipAtPoint(explosionSound, transform.position);

                }
             
                // The wreck appears at the shell's own position, not the tank's, and is removed
                // after one second.
                Transform clone=(Transform)Instantiate(dieEffectsPrefab,
                    transform.position, transform.rotation);
                Destroy(clone.gameObject, 1);
               
                Destroy(GameObject.Find("Player Tank"),5.0f);
				
                Destroy(gameObject);
            }
            


        }


        if(other.gameObject.tag == "Terrain")
        {
            Destroy(gameObject);
        }

        if (other.gameObject.tag == "Fench")
        {
            Destroy(gameObject);
        }






    }

}
