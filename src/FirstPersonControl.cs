using UnityEngine;

[System.Serializable]
public class FirstPersonControl : MonoBehaviour
{
  public Joystick moveTouchPad;
    public Joystick rotateTouchPad;
    
    public float moveSpeed = 10f;
    public float turnSpeed = 120f;
    
    public GameObject smokeL;
    public GameObject smokeR;
    public GameObject explosion;
    int gameOverTime;
    public static bool isFuelStart = false;
    bool isFuelEnd = false;
   public static float maxFuel = 100;
 
    public void Start()
    {
        smokeL.GetComponent<ParticleEmitter>().emit=false;
        smokeR.GetComponent<ParticleEmitter>().emit=false;
        // Static fields outlive scene reloads, so each scene starts with full fuel here.
        maxFuel=100;
    }

    public void OnEndGame ()
    {
        moveTouchPad.Disable();
        if( rotateTouchPad )
            rotateTouchPad.Disable();
        this.enabled = false;
    }
   public void Update()
    {
        // Paused, destroyed or finished games skip both driving and the fuel-out countdown.
        if( GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
        {
            return;
        }
        if(!GameControllerScript.isPause && maxFuel>0)
        {
       // The Windows editor drives by keyboard axes; every other platform uses the move touch pad.
       if (Application.platform != RuntimePlatform.WindowsEditor)
       {  
        //start fuel
        isFuelStart=true;
        //Get the amount of forward to apply. the y axis is used because I only need to move forward not strafe so the X is ignored
        float forward = moveSpeed * moveTouchPad.position.y * Time.deltaTime;
       // Fuel drops 0.01 per moving frame, not per second: 100 fuel lasts 10000 moving frames.
       if(forward != 0)
       {
        //start fuel leak
            maxFuel=maxFuel-0.01f;
       }
        
        // The tank is found by name, so the object must be named "Player Tank".
        GameObject.Find("Player Tank").transform.Translate(0,0,forward);  
 
        //Time.deltatime is the time between frames so it makes your transformations occur over seconds instead of frames. 
        //For instance 1 second of forward movement instead of 1 per every frame.  
        float turn = turnSpeed * moveTouchPad.position.x * Time.deltaTime;
        GameObject.Find("Player Tank").transform.Rotate(0,turn,0);  
       }
       else
       {   
        //start fuel
        isFuelStart=true;
        //This is the same code as above just for desktop
        float forward = moveSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
       if(forward != 0)
       {
        //start fuel leak
            maxFuel=maxFuel-0.01f;
       }
        GameObject.Find("Player Tank").transform.Translate(0,0,forward);
 
        float turn = turnSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
        GameObject.Find("Player Tank").transform.Rotate(0,turn,0);
       }
        }
        
        
        
        if(maxFuel<2)
        {
            // This runs once. If fuel crosses 2 at Time.time 42.7, gameOverTime becomes 47.
            if(!isFuelEnd)
            {
                gameOverTime=(int)(Time.time+5);
                isFuelEnd=true;
            }
        }
        
        // The explosion needs empty fuel and a passed deadline.
        if(maxFuel<=0)
        {
            if(Time.time>gameOverTime)
            {
                if(!EnemyBulletCollision.isPlayerDestroyed)
                {
                Vector3 pos = GameObject.Find("Player Tank").transform.position;
                Destroy(GameObject.Find("Player Tank"));
                var clone = Instantiate(explosion, pos, Quaternion.Euler(0,0,0));
                Destroy(clone.gameObject, 2);
                 EnemyBulletCollision .isPlayerDestroyed= true;
                }
    }
}
    }
}
