/*
 * Runs one level's HUD and end states with immediate-mode GUI. Start sets the level's kill target
 * from the scene name and resets health, score and pause. Update subtracts kills reported through
 * the "enemykill" preference and, once the target reaches zero, raises the clear flags that
 * levelClear turns into a saved unlock key. OnGUI draws the health bar, the remaining-kill counter
 * and a pause button while playing, then overlays the pause, game-over or level-clear panel. Those
 * panels' buttons restore time scale and audio before resuming, reloading, advancing or going to
 * scene 0. Static fields hold pause, health, score and the kill countdown, and they keep their
 * values across scene loads until Start resets them.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
	
	/// <summary>
	/// Health value the bar is drawn from. It starts at 99, so at full health the width formula in
	/// OnGUI divides 99 by 99.
	/// </summary>
	private float currentHealth;
	private float btnHealthX;
	private float btnHealthY;
	private float btnHealthWidth;
	private float btnHealthHeight;
	private bool Buttons_False = true;
	
	public Texture clockBG;
	public Texture clockFG;
	
	public Texture enemyleftBG;
	
	public static float playerHealth;
	public static bool isPause;
	
	public AudioClip buttonClick;

	public Texture pause;
	public Texture pause1;
	public Texture gameOver;
	public Texture gameOver1;
	public Texture levelclr;
	public Texture levelclr1;

	public static int score;
	int bestScore;

	public GUISkin guiSkin;
	float newBarWidth;

	/// <summary>
	/// Start sets this to true, and the first pause, game-over or level-clear panel clears it after
	/// setting the "adds" preference, so that key is written at most once per scene load.
	/// </summary>
	public bool GameOver_Ads = false;


	public int EnemiesLeft;
	public bool check = false;
    /// <summary>
    /// Kills still needed to clear the level; a value at or below zero clears it. Because it is
    /// static, it keeps its last value in scenes whose name matches none of the cases in Start.
    /// </summary>
    public static int enemykilled = 0;
    public bool levelClear_bool;

    /// <summary>
    /// Writes 1 to two preference keys on every scene load, before Start runs.
    /// </summary>
    void Awake()
    {
        PlayerPrefs.SetInt("Banr", 1);
        PlayerPrefs.SetInt("dst", 1);
    }

    void Start()
	{
		GameOver_Ads = true;
		
		// Restores normal time, since the pause and game-over panels in OnGUI set Time.timeScale
		// to 0.
		Time.timeScale = 1f;

		isPause = false;
	
		score = 0;
		
		// Health bar geometry scales with screen height only. On a 1000-pixel-tall screen the bar
		// is 600 wide and 43 tall, at x 80 and y 10, before the offsets applied in OnGUI.
		btnHealthWidth = Screen.height * 0.6f;
		btnHealthHeight = Screen.height * 0.043f;
		btnHealthX = Screen.height * 0.08f;
		btnHealthY = Screen.height * 0.01f;
		EnemiesLeft = GameObject.FindGameObjectsWithTag("Enemy").Length;
		
		// Full health is 100, and OnGUI treats exactly 100 as a special case that keeps the bar at
		// its starting width.
		playerHealth = 100;
		currentHealth = 99;

        // Kill target for each scene, from 5 on level 1 up to 25 on level 10; other names leave
        // the static value as it was.
        if (Application.loadedLevelName == "level 1")
        {
            enemykilled = 5;
        }
        if (Application.loadedLevelName == "level 2")
        {
            enemykilled = 8;
        }
        if (Application.loadedLevelName == "level 3")
        {
            enemykilled = 10;
        }
        if (Application.loadedLevelName == "level 4")
        {
            enemykilled = 12;
        }
        if (Application.loadedLevelName == "level 5")
        {
            enemykilled = 14;
        }
        if (Application.loadedLevelName == "level 6")
        {
            enemykilled = 16;
        }
        if (Application.loadedLevelName == "level 7")
        {
            enemykilled = 18;
        }
        if (Application.loadedLevelName == "level 8")
        {
            enemykilled = 20;
        }
        if (Application.loadedLevelName == "level 9")
        {
            enemykilled = 22;
        }
        if (Application.loadedLevelName == "level 10")
        {
            enemykilled = 25;
        }


    }
	
	
	void Update()
	{
        // Other scripts report kills by adding 1 to "enemykill" for each, and this takes them all and
        // resets it to 0.
        if (PlayerPrefs.GetInt("enemykill") > 0)
        {
            // Example: on level 3 the target starts at 10, and a stored count of 2 drops it to 8.
            // Resetting the key stops the same kills from being subtracted again on the next
            // frame.
            enemykilled -= PlayerPrefs.GetInt("enemykill");
            PlayerPrefs.SetInt("enemykill",0);
        }
		Debug.Log("r u kidding me ");

        // Runs before the check below, so the unlock key is first written on the frame after the
        // countdown reaches zero, and again on every later frame.
        levelClear();


        // check shows the level-clear panel in OnGUI. Neither flag is set back to false in this
        // class, so the panel stays up until a scene load.
        if (enemykilled <= 0)
		{
            levelClear_bool = true;
			check = true;
		}
	}


    /// <summary>
    /// Saves an unlock flag, "level1" to "level10", for the current scene once levelClear_bool is
    /// set, and calls Save each time. Only the key for the scene's own name is written.
    /// </summary>
    void levelClear()
    {

        if (levelClear_bool && Application.loadedLevelName == "level 1")
        {
            PlayerPrefs.SetInt("level1", 1);
            PlayerPrefs.Save();
        }

        if (levelClear_bool && Application.loadedLevelName == "level 2")
        {
            PlayerPrefs.SetInt("level2", 1);
            PlayerPrefs.Save();
        }
        if (levelClear_bool && Application.loadedLevelName == "level 3")
        {
            PlayerPrefs.SetInt("level3", 1);
            PlayerPrefs.Save();
        }
        if (levelClear_bool && Application.loadedLevelName == "level 4")
        {
            PlayerPrefs.SetInt("level4", 1);
            PlayerPrefs.Save();
        }
        if (levelClear_bool && Application.loadedLevelName == "level 5")
        {
            PlayerPrefs.SetInt("level5", 1);
            PlayerPrefs.Save();
        }
        else
        if (levelClear_bool && Application.loadedLevelName == "level 6")
        {
            PlayerPrefs.SetInt("level6", 1);
            PlayerPrefs.Save();
        }
        else
        if (levelClear_bool && Application.loadedLevelName == "level 7")
        {
            PlayerPrefs.SetInt("level7", 1);
            PlayerPrefs.Save();
        }
        else
        if (levelClear_bool && Application.loadedLevelName == "level 8")
        {
            PlayerPrefs.SetInt("level8", 1);
            PlayerPrefs.Save();
        }
        else
        if (levelClear_bool && Application.loadedLevelName == "level 9")
        {
            PlayerPrefs.SetInt("level9", 1);
            PlayerPrefs.Save();
        }
        else
        if (levelClear_bool && Application.loadedLevelName == "level 10")
        {
            PlayerPrefs.SetInt("level10", 1);
            PlayerPrefs.Save();
        }

    }
	/// <summary>
	/// Draws in layers: the playing HUD first, then each of the pause, game-over and level-clear
	/// panels whose flag is set, with later panels drawn over earlier ones.
	/// </summary>
	void OnGUI()
	{

		GUI.skin = guiSkin;
		// Font size follows screen width using integer division; for example, 1020 pixels gives
		// 30.
		guiSkin.customStyles[0].fontSize = Screen.width / 34;

		// The HUD and its pause button appear only while the game is unpaused and health is above
		// zero.
		if(!isPause && playerHealth > 0)
		{
			// Example on a 1000-pixel-tall screen: at full health the width is 99/99*600/1.23,
			// about 488; at health 50 it is 50/99*600/1.23, about 246.
			if(playerHealth == 100)
			{
				newBarWidth = ((currentHealth / 99) * btnHealthWidth) / 1.23f;
			}else
			{
				currentHealth = playerHealth;
				newBarWidth = ((currentHealth / 99) * btnHealthWidth) / 1.23f;
			}
			
			
			GUI.DrawTexture(new Rect(btnHealthX * 0.8f,btnHealthY * 3,btnHealthWidth,btnHealthHeight * 1.6f),clockBG);
			GUI.DrawTexture(new Rect(Screen.height * 0.14f,btnHealthY + btnHealthY * 7f,newBarWidth * 1.0f,btnHealthHeight - btnHealthHeight * 1.8f),clockFG);	

			GUI.DrawTexture(new Rect(Screen.width * 0.05f,Screen.height * 0.13f,Screen.width * 0.2f,Screen.height * 0.12f),enemyleftBG);

			
	
			
			
			// Shows the countdown of kills still needed, not the number of kills made.
			GUI.Label(new Rect(Screen.width * 0.2f,Screen.height * 0.16f, Screen.width * 1.5f, Screen.height * 1.5f), "" + enemykilled, guiSkin.customStyles[0]);
	
			
			if (GUI.Button (new Rect (Screen.width * 0.91f, Screen.height * 0.02f, Screen.width * 0.07f, Screen.width * 0.07f), "",guiSkin.customStyles[1])) 
			{
				
				
				// Silences this object's audio source while paused; the resume, restart and menu
				// buttons turn it back on.
				GetComponent<AudioSource>().enabled = false;
				
				if (GameOver_Ads) {
					PlayerPrefs.SetInt("adds", 1);
					GameOver_Ads = false;
				}
				
				isPause = true;
				
			}
		}
		
		
		// Time.timeScale is set to 0 on every GUI call while paused, so game time stays frozen
		// until a button restores it.
		if (isPause) {

			// pause menu 

            Time.timeScale = 0f;
			GUI.DrawTexture (new Rect (Screen.width * 0.15f, Screen.height * 0.12f, Screen.width * 0.7f, Screen.height * 0.88f), pause);
			GUI.DrawTexture (new Rect (Screen.width * 0.3f, Screen.height * 0.18f, Screen.width * 0.4f, Screen.height * 0.2f), pause1);

			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.41f, Screen.width * 0.2f, Screen.height * 0.12f), "",guiSkin.customStyles[2])) 
			{
				// Resume resets listener volume, clears the pause flag and restores time and
				// audio; the HUD comes back on the next GUI call.
				AudioListener.volume = 1;
				isPause = false;
				Time.timeScale = 1;
				GetComponent<AudioSource>().enabled = true;
			}


			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.58f, Screen.width * 0.2f, Screen.height * 0.12f), "",guiSkin.customStyles[3]))
			{
				AudioListener.volume = 1;
				
				Time.timeScale = 1;
				isPause = false;
				// Restart reloads the current scene index, so Start resets health, score and the
				// kill target.
				Application.LoadLevel(Application.loadedLevel);
				GetComponent<AudioSource>().enabled = true;
			}

			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.12f), "",guiSkin.customStyles[4])) 
			{
				
				Time.timeScale = 1;
				isPause = false;
				// Scene index 0 is where every menu button in this class leads.
				Application.LoadLevel (0);
				GetComponent<AudioSource>().enabled = true;
			}
		}

		// Game over depends only on health being at or below zero, and this panel is redrawn on
		// every GUI call while that holds.
		if (playerHealth <= 0) {

			// game over menu
			
			Time.timeScale = 0;
			
			if (GameOver_Ads) {
				PlayerPrefs.SetInt("adds", 1);
				GameOver_Ads = false;
			}

			GetComponent<AudioSource>().enabled = false;
			GUI.DrawTexture (new Rect (Screen.width * 0.15f, Screen.height * 0.12f, Screen.width * 0.7f, Screen.height * 0.88f), gameOver);
			GUI.DrawTexture (new Rect (Screen.width * 0.3f, Screen.height * 0.18f, Screen.width * 0.4f, Screen.height * 0.2f), gameOver1);
			
			if ( GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.47f, Screen.width * 0.2f, Screen.height * 0.12f),"",guiSkin.customStyles[3])) 
			{
				Time.timeScale = 1f;
				GetComponent<AudioSource>().enabled = true;

				// The click plays only when "Sound Status" is exactly "True", the same test the
				// main menu uses.
				if(PlayerPrefs.GetString("Sound Status") == "True")
				{
				GetComponent<AudioSource>().PlayOneShot(buttonClick,2.0f);
				}
				isPause = false;
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			if ( GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.66f, Screen.width * 0.2f, Screen.height * 0.12f), "",guiSkin.customStyles[4])) 
			{
				
				Time.timeScale = 1;
				GetComponent<AudioSource>().enabled = true;
				if(PlayerPrefs.GetString("Sound Status") == "True")
				{
				GetComponent<AudioSource>().PlayOneShot(buttonClick,2.0f);
				}
				Application.LoadLevel (0);
				
			}
		}
		
		// Level-clear panel, shown once Update has set check.
		if (check) {
			
			//leve clear	
			
			if (GameOver_Ads) {
				print ("ShowAd");
				PlayerPrefs.SetInt("adds", 1);
				GameOver_Ads = false;
			}

			GUI.DrawTexture (new Rect (Screen.width * 0.15f, Screen.height * 0.12f, Screen.width * 0.7f, Screen.height * 0.88f), levelclr);
			GUI.DrawTexture (new Rect (Screen.width * 0.3f, Screen.height * 0.18f, Screen.width * 0.4f, Screen.height * 0.2f), levelclr1);
			
			if ( GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.41f, Screen.width * 0.2f, Screen.height * 0.12f), "",guiSkin.customStyles[5])) 
			{
				AudioListener.volume = 1;
				// Next loads the scene whose build index follows the current one.
				Application.LoadLevel(Application.loadedLevel + 1);
				
				Time.timeScale = 1;
				GetComponent<AudioSource>().enabled = true;
			}
			
			if ( GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.58f, Screen.width * 0.2f, Screen.height * 0.12f), "",guiSkin.customStyles[3]))
			{
				AudioListener.volume = 1;
				
				Time.timeScale = 1;
				isPause = false;
				Application.LoadLevel(Application.loadedLevel);
				GetComponent<AudioSource>().enabled = true;
			}
			
			if ( GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.12f), "",guiSkin.customStyles[4])) 
			{
				
				Time.timeScale = 1;
				isPause = false;
				Application.LoadLevel (0);
				GetComponent<AudioSource>().enabled = true;
			}
		}

	}
}
