/*
 * Handles a cannon bullet's first contact with anything in the scene by testing the tag of the
 * object it hit. Depending on the tag it awards experience points and bumps counters in
 * GameControllerScript, plays an explosion sound, spawns effect prefabs and times them out, and
 * destroys or animates the hit object. Every branch that matches a tag also destroys the bullet.
 * Sound goes through PlayExplosionSound, which checks a saved preference and Menu.isSoundOff, or
 * straight through PlayAudioClip, which builds a throwaway audio source at a position. The static
 * fields tankDestroyedCount and isMachineDestroy are shared by every bullet instance.
 */
using UnityEngine;

[System.Serializable]

public class CannonBulletCollision : MonoBehaviour {


    /// <summary>
    /// Clip used for every explosion sound in this class, whether it goes through
    /// PlayExplosionSound or is passed directly to PlayAudioClip.
    /// </summary>
    public AudioClip ExplosionSound;
    /// <summary>
    /// Larger effect spawned when a pickup or an enemy tank is destroyed; each clone is removed
    /// after timeOut seconds.
    /// </summary>
    public Transform dieEffectsPrefab;
    /// <summary>
    /// Effect spawned on obstacle hits and at machine-gun box positions; each clone is removed
    /// after timeOut seconds.
    /// </summary>
    public Transform smallExplosion;
    /// <summary>
    /// Fire prefab left at a fixed spot when a PickUp or PickUp2 object is destroyed; no timed
    /// Destroy is set for it here.
    /// </summary>
    public Transform fireEffect;
    /// <summary>
    /// Lifetime in seconds of each explosion clone spawned in this class: an effect spawned at time
    /// t is removed at t + 3.
    /// </summary>
    public float timeOut=3.0f;
    public float largeExpTimeOut=7.0f;
    [System.NonSerialized]
    private static int tankDestroyedCount = 0;
    /// <summary>
    /// Wreck prefab spawned at hard-coded coordinates for the two pickup tags.
    /// </summary>
    public GameObject destroyedPickUP;
    /// <summary>
    /// Prefab spawned at the MachBox position of a destroyed machine gun; no timed Destroy is set
    /// for it here.
    /// </summary>
    public GameObject destroyMachine;
    public GameObject normalMachineGun;
    [System.NonSerialized]
    private static int rocketLanucherCollisionCount = 0;
    [System.NonSerialized]
    public static bool isMachineDestroy = false;

    /// <summary>
    /// Unity calls this when the bullet's collider first touches another collider. Tags are tested
    /// with separate if statements rather than else-if. Destroy(gameObject) takes effect only at
    /// the end of the frame, so the rest of the method still runs after it. A contact with an
    /// object whose tag is not listed does nothing beyond the IgnoreCollision call, and the bullet
    /// stays alive.
    /// </summary>
    public virtual void OnCollisionEnter(Collision other)
    {
        // Stops physics from reporting further contacts between this bullet and the collider just
        // hit, so later touches against that same collider are not processed again.
        Physics.IgnoreCollision(other.collider, GetComponent<Collider>());

        Transform clone;
        //Small Box
        if (other.gameObject.tag == "Box")
        {

            if(Menu.isSoundOff != true)
            PlayExplosionSound();
            // For Box hits, the explosion goes at the bullet's own position and rotation and the
            // bullet is removed; the box is left in place.
            clone = Instantiate(smallExplosion, transform.position, transform.rotation);  
            Destroy(clone.gameObject, timeOut);
            Destroy(gameObject);
        }

      
        // machine gun
        if (other.gameObject.tag == "MachineGun")
        {
            // Each machine-gun kill is worth 3 XP and adds one to
            // GameControllerScript.machineGunDestroyedCount.
            GameControllerScript.xpPoint += 3;
            GameControllerScript.machineGunDestroyedCount++;

            if(Menu.isSoundOff != true)
            PlayExplosionSound();
            

            // The gun object is destroyed, but the effects below are placed at the position of the
            // object tagged MachBox1, found by tag, not at the gun or the bullet.
            Destroy(other.gameObject);
            //Get Machine box postition
            Vector3 machineGun = GameObject.FindGameObjectWithTag("MachBox1").transform.position; 
            // fire smoke
            Instantiate(destroyMachine, machineGun, Quaternion.Euler(0, 0, 0));
            // small explosion
            clone = Instantiate(smallExplosion, machineGun, Quaternion.Euler(0, 0, 0));
            Destroy(clone.gameObject, timeOut);
            isMachineDestroy = true;
            Destroy(gameObject);
        }

        // MachineGun2 to MachineGun5 repeat the same steps, each reading its position from the
        // matching MachBox2 to MachBox5 tag.
        if (other.collider.gameObject.tag == "MachineGun2")
        {
            GameControllerScript.xpPoint += 3;
            GameControllerScript.machineGunDestroyedCount++;
            if(Menu.isSoundOff != true)
            PlayExplosionSound();
            Destroy(other.gameObject);
            Vector3 machineGun = GameObject.FindGameObjectWithTag("MachBox2").transform.position;
            Instantiate(destroyMachine, machineGun, Quaternion.Euler(0, 0, 0));
            clone = Instantiate(smallExplosion, machineGun, Quaternion.Euler(0, 0, 0));
            Destroy(clone.gameObject, timeOut);
            isMachineDestroy = true;
            Destroy(gameObject);

        }

        if (other.collider.gameObject.tag == "MachineGun3")
        {
            GameControllerScript.xpPoint += 3;
            GameControllerScript.machineGunDestroyedCount++;
            if(Menu.isSoundOff != true)
            PlayExplosionSound();
            Destroy(other.gameObject);
            Vector3 machineGun = GameObject.FindGameObjectWithTag("MachBox3").transform.position;
            Instantiate(destroyMachine, machineGun, Quaternion.Euler(0, 0, 0));
            clone = Instantiate(smallExplosion, machineGun, Quaternion.Euler(0, 0, 0));
            Destroy(clone.gameObject, timeOut);
            isMachineDestroy = true;
            Destroy(gameObject);

        }

        if (other.collider.gameObject.tag == "MachineGun4")
        {
            GameControllerScript.xpPoint += 3;
            GameControllerScript.machineGunDestroyedCount++;
            if(Menu.isSoundOff != true)
            PlayExplosionSound();
            Destroy(other.gameObject);
            Vector3 machineGun = GameObject.FindGameObjectWithTag("MachBox4").transform.position;
            Instantiate(destroyMachine, machineGun, Quaternion.Euler(0, 0, 0));
            clone = Instantiate(smallExplosion, machineGun, Quaternion.Euler(0, 0, 0));
            Destroy(clone.gameObject, timeOut);
            isMachineDestroy = true;
            Destroy(gameObject);

        }


        if (other.collider.gameObject.tag == "MachineGun5")
        {
            GameControllerScript.xpPoint += 3;
            GameControllerScript.machineGunDestroyedCount++;
            if(Menu.isSoundOff != true)
            PlayExplosionSound();
            Destroy(other.gameObject);
            Vector3 machineGun = GameObject.FindGameObjectWithTag("MachBox5").transform.position;
            Instantiate(destroyMachine, machineGun, Quaternion.Euler(0, 0, 0));
            clone = Instantiate(smallExplosion, machineGun, Quaternion.Euler(0, 0, 0));
            Destroy(clone.gameObject, timeOut);
            isMachineDestroy = true;
            Destroy(gameObject);

        }



        //pick up box
        if (other.collider.gameObject.tag == "PickUp")
        {

            GameControllerScript.xpPoint += 3;
            GameControllerScript.oilTankerDestroyedCount++;
            // The position is copied into a local before the pickup is destroyed, and the death
            // effect is spawned there.
            Vector3 pickUpPos = other.transform.position;
            Destroy(other.gameObject);
            if(Menu.isSoundOff != true)
            PlayExplosionSound();
            clone = Instantiate(dieEffectsPrefab, pickUpPos, Quaternion.Euler(0, 0, 0));
            Destroy(clone.gameObject, timeOut);
            // The wreck and fire are placed at fixed world coordinates and rotations written here,
            // not taken from where the pickup stood; PickUp2 uses its own fixed set.
            Instantiate(destroyedPickUP, new Vector3(10.40275f, -0.2510089f, -6.082501f), Quaternion.Euler(-1.008301f, 179.9999f, -178.4188f));
            Instantiate(fireEffect,new Vector3(3.942537f, -0.3403015f, -6.091976f), Quaternion.identity);

            Destroy(gameObject);

        }

        if (other.collider.gameObject.tag == "PickUp2")
        {
            GameControllerScript.xpPoint += 3;
            GameControllerScript.oilTankerDestroyedCount++;
            Vector3 pickUpPos = other.transform.position;
            if(Menu.isSoundOff != true)
            PlayExplosionSound();
            Destroy(other.gameObject);
            clone = Instantiate(dieEffectsPrefab, pickUpPos, Quaternion.Euler(0, 0, 0));
            Destroy(clone.gameObject, timeOut);
            Instantiate(destroyedPickUP, new Vector3(-72.97425f, 0.06145453f, 18.14351f), Quaternion.Euler(0.9479065f, 357.8376f, -181.6182f));
            Instantiate(fireEffect,new Vector3(-66.00994f, 0.4969081f, 19.23283f), Quaternion.identity);

            Destroy(gameObject);
        }

      
            //pick up pipe line
        if (other.collider.gameObject.tag == "PickUprDestroy")
        {
            // The plain obstacle tags (this one, Wall, Container, House2, Tire, Barrel, Tree) all
            // follow one pattern: sound, small explosion at the bullet, bullet removed, obstacle
            // untouched. They call PlayAudioClip directly, so only Menu.isSoundOff gates them, not
            // the saved Sound Status preference that PlayExplosionSound also checks.
            if(Menu.isSoundOff != true)
            PlayAudioClip(ExplosionSound, transform.position, 1.0f);


            clone = Instantiate(smallExplosion, transform.position, transform.rotation);
            Destroy(clone.gameObject, timeOut);
            Destroy(gameObject);

        }


        // WALL
        if (other.collider.gameObject.tag == "Wall")
        {
            if(Menu.isSoundOff != true)
            PlayAudioClip(ExplosionSound, transform.position, 1.0f);
            clone = Instantiate(smallExplosion, transform.position, transform.rotation);
            Destroy(clone.gameObject, timeOut);
            Destroy(gameObject);
        }

        if (other.collider.gameObject.tag == "Container")
        {

            if(Menu.isSoundOff != true)
            PlayAudioClip(ExplosionSound, transform.position, 1.0f);
            clone = Instantiate(smallExplosion, transform.position, transform.rotation);
            Destroy(clone.gameObject, timeOut);
            Destroy(gameObject);
        }


        if (other.collider.gameObject.tag == "House2")
        {
            if(Menu.isSoundOff != true)
            PlayAudioClip(ExplosionSound, transform.position, 1.0f);
            clone = Instantiate(smallExplosion, transform.position, transform.rotation);
            Destroy(clone.gameObject, timeOut);
            Destroy(gameObject);
        }

        if (other.collider.gameObject.tag == "Tire")
        {

            if(Menu.isSoundOff != true)
            PlayAudioClip(ExplosionSound, transform.position, 1.0f);
            clone = Instantiate(smallExplosion, transform.position, transform.rotation);
            Destroy(clone.gameObject, timeOut);
            Destroy(gameObject);
        }
        if (other.collider.gameObject.tag == "Barrel")
        {
            if(Menu.isSoundOff != true)
            PlayAudioClip(ExplosionSound, transform.position, 1.0f);
            clone = Instantiate(smallExplosion, transform.position, transform.rotation);
            Destroy(clone.gameObject, timeOut);
            Destroy(gameObject);
        }

        if (other.collider.gameObject.tag == "Tree")
        {
            if(Menu.isSoundOff != true)
            PlayAudioClip(ExplosionSound, transform.position, 1.0f);
            clone = Instantiate(smallExplosion, transform.position, transform.rotation);
            Destroy(clone.gameObject, timeOut);
            Destroy(gameObject);
        }

        // killing the commando 

        if (other.collider.gameObject.tag == "Commando1")
        {
            // Commando hits spawn no explosion and play no sound. The hit object plays its death
            // clip and is removed after a delay, and 3 XP plus one oilTankerDestroyedCount are
            // credited, the same as for pickups.
            if (!other.collider.gameObject.GetComponent<Animation>().IsPlaying("MRG_Daying_on_back"))
            {
            }

            GameControllerScript.xpPoint += 3;
            GameControllerScript.oilTankerDestroyedCount++;
            // A speed of 0.7 stretches the clip to about 1.43 times its normal length, and layer 4
            // lets it override clips playing on lower layers.
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
            other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
            // The commando is removed 1.5 s after the hit, whether or not the clip has finished.
            Destroy(other.collider.gameObject, 1.5f);
            Destroy(gameObject);

        }
        if (other.collider.gameObject.tag == "Commando2")
        {
            if (!other.collider.gameObject.GetComponent<Animation>().IsPlaying("MRG_Daying_on_back"))
            {
            }


            GameControllerScript.xpPoint += 3;
            GameControllerScript.oilTankerDestroyedCount++;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
            other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
            Destroy(other.collider.gameObject, 1.5f);
            Destroy(gameObject);

        }
        if (other.collider.gameObject.tag == "Commando3")
        {
            if (!other.collider.gameObject.GetComponent<Animation>().IsPlaying("MRG_Daying_on_back"))
            {
            }

            GameControllerScript.xpPoint += 3;
            GameControllerScript.oilTankerDestroyedCount++;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
            other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
            Destroy(other.collider.gameObject, 1.5f);
            Destroy(gameObject);

        }
        if (other.collider.gameObject.tag == "Commando4")
        {

            if (!other.collider.gameObject.GetComponent<Animation>().IsPlaying("Daying_squat"))
            {
            }

            GameControllerScript.xpPoint += 3;
            GameControllerScript.oilTankerDestroyedCount++;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
            other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
            Destroy(other.collider.gameObject, 1.5f);
            Destroy(gameObject);

        }

        //CommandoSet 4
        if (other.collider.gameObject.tag == "CommandoSet41")
        {

            if (!other.collider.gameObject.GetComponent<Animation>().IsPlaying("Daying_squat"))
            {
            }

            GameControllerScript.xpPoint += 3;
            GameControllerScript.oilTankerDestroyedCount++;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
            other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
            // The CommandoSet4x tags wait 2.0 s instead of 1.5 s before removal.
            Destroy(other.collider.gameObject, 2.0f);
            Destroy(gameObject);

        }

        if (other.collider.gameObject.tag == "CommandoSet42")
        {

            if (!other.collider.gameObject.GetComponent<Animation>().IsPlaying("Daying_squat"))
            {
            }

            GameControllerScript.xpPoint += 3;
            GameControllerScript.oilTankerDestroyedCount++;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
            other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
            Destroy(other.collider.gameObject, 2.0f);
            Destroy(gameObject);

        }

        if (other.collider.gameObject.tag == "CommandoSet43")
        {

            if (!other.collider.gameObject.GetComponent<Animation>().IsPlaying("Daying_squat"))
            {
            }

            GameControllerScript.xpPoint += 3;
            GameControllerScript.oilTankerDestroyedCount++;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
            other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
            Destroy(other.collider.gameObject, 2.0f);
            Destroy(gameObject);

        }

        if (other.collider.gameObject.tag == "CommandoSet44")
        {

            if (!other.collider.gameObject.GetComponent<Animation>().IsPlaying("Daying_squat"))
            {
            }

            GameControllerScript.xpPoint += 3;
            GameControllerScript.oilTankerDestroyedCount++;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].speed = 0.7f;
            other.collider.gameObject.GetComponent<Animation>()["MRG_Daying_on_back"].layer = 4;
            other.collider.gameObject.GetComponent<Animation>().Play("MRG_Daying_on_back");
            Destroy(other.collider.gameObject, 2.0f);
            Destroy(gameObject);

        }
        //End of commando kill ,animation


        //Check the tag for destroy the enmey tanks
        if (other.collider.gameObject.tag == "Enemy1" || other.collider.gameObject.tag == "Enemy2" || other.collider.gameObject.tag == "Enemy3"
        || other.collider.gameObject.tag == "Enemy4" || other.collider.gameObject.tag == "Enemy5" || other.collider.gameObject.tag == "Enemy6"
        || other.collider.gameObject.tag == "Enemy7" || other.collider.gameObject.tag == "Enemy8" || other.collider.gameObject.tag == "Enemy9" || other.collider.gameObject.tag == "Enemy10"
        || other.collider.gameObject.tag == "Enemy11" || other.collider.gameObject.tag == "Enemy12")
        {

            // Adding the couint for specific time
            tankDestroyedCount++;
            // The counter goes from 0 to 1 on a hit, this branch runs, and the counter is set back
            // to 0 at its end, so the next hit starts from 0 again.
            if (tankDestroyedCount == 1)
            {
                // A tank kill is worth 5 XP, against 3 for the other targets.
                GameControllerScript.xpPoint += 5; 

                GameControllerScript.tankDestroyedCount++;
                if(Menu.isSoundOff != true)
                PlayExplosionSound();
                Destroy(other.gameObject);
                // The tank's death effect spawns at the bullet's position, not at the tank's.
                clone = Instantiate(dieEffectsPrefab, transform.position, transform.rotation);
                Destroy(clone.gameObject, timeOut);
                Destroy(gameObject);
                tankDestroyedCount = 0;
            }
            else
            {
                clone = Instantiate(smallExplosion, transform.position, transform.rotation);
                Destroy(clone.gameObject, timeOut);
                Destroy(gameObject);
            }

        }
      
      
      


    }


    /// <summary>
    /// Plays the explosion only when the saved "Sound Status" string is "True" or empty and
    /// Menu.isSoundOff is not true. Callers in OnCollisionEnter have already checked
    /// Menu.isSoundOff, so on those paths that flag is tested twice.
    /// </summary>
    public virtual void PlayExplosionSound()
    {
        string status = PlayerPrefs.GetString("Sound Status");
        if (status == "True" || status == string.Empty)
        {
            if(Menu.isSoundOff != true)
            PlayAudioClip(ExplosionSound, transform.position, 1.0f);
        }

    }


    /// <summary>
    /// Builds a temporary GameObject with its own AudioSource at the given position, so the sound
    /// keeps playing after the bullet is destroyed.
    /// </summary>
    public virtual void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        GameObject go = new GameObject("One shot audio");
        go.transform.position = position;

        AudioSource source = (AudioSource)go.AddComponent(typeof(AudioSource));
        source.clip = clip;
        source.volume = volume;
        // The sound plays at full volume within 30 units of the source and fades only beyond that
        // distance.
        source.minDistance = 30.0f;
        source.Play();
        // The object is destroyed after the clip's length in seconds, which ends playback and
        // cleans up; for example, a 2.5 s clip removes it 2.5 s later.
        Destroy(go, clip.length);
    }


}
