/*
 * Drives the main menu with immediate-mode GUI and keeps its music and sound settings in
 * PlayerPrefs. Start normalises the sound setting. Every frame, Update keeps the musicOff object
 * in step with the stored music flag, and Escape quits. OnGUI draws either the main menu or, while
 * cradiet is set, a full-screen texture that any key dismisses. The menu buttons start play in
 * scene 2, open a share link, show the leaderboard, open that texture screen, or flip the two
 * settings, and most of them play a click only when "Sound Status" reads "True".
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Menu : MonoBehaviour 
{
	/// <summary>
	/// While true, OnGUI draws helpText over the whole screen instead of the main menu.
	/// </summary>
	public bool cradiet;
	public GUISkin mySkin;


    public bool isQuit = false;


    public bool Set_Bool;

	private bool isMainMenu = true;
	public bool isMainMenuHelp = false;

	public AudioClip btn_click;

    /// <summary>
    /// Shown while music is off; Update sets its active state from "my_music".
    /// </summary>
    public GameObject musicOff;

    public bool LoadAds;

    /// <summary>
    /// True while "Sound Status" is "False"; kept in step wherever this menu writes that key.
    /// </summary>
    public static bool isSoundOff;

    void Start()
    {
		cradiet = false;

        // An unset "my_music_start" reads as 0 and also activates the object, but Update then
        // overrides this from "my_music".
        if (PlayerPrefs.GetInt("my_music_start") == 0)
        {
            musicOff.SetActive(true);
        }

        // Only the exact value "False" keeps sound off. Any other value, including an unset key,
        // is rewritten as "True", so later checks can compare against "True".
        if (PlayerPrefs.GetString("Sound Status") == "False")
        {
            PlayerPrefs.SetString("Sound Status", "False");
            isSoundOff = true;
            PlayerPrefs.Save();

        }
        else
        {
            PlayerPrefs.SetString("Sound Status", "True");
            isSoundOff = false;
            PlayerPrefs.Save();

        }
    }
	void Update () 
	{


		// Escape requests a quit; the click after it plays only if sound is on.
		if (Input.GetKeyDown (KeyCode.Escape)) {

			Application.Quit ();
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
            }
        }

        // Runs every frame, so the object follows any change to "my_music" within a frame.
        if (PlayerPrefs.GetInt("my_music") == 0)
        {
            musicOff.SetActive(true);
        }
        else
        {
            musicOff.SetActive(false);

        }
    }


	void OnGUI()
	{
        // When isQuit is true, nothing in the menu is drawn.
        if (!isQuit)
        {

            
             if (isMainMenu)
            {
                GUI.Box(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width * 1f, Screen.height * 1f), string.Empty, mySkin.customStyles[1]);

                // Play: the activity indicator is started before scene index 2 is loaded.
                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.78f, Screen.width * 0.18f, Screen.height * 0.13f), string.Empty, mySkin.customStyles[2]))
                {
                    Load();
                    Application.LoadLevel(2);

                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
                    }

                    
                }

                if (GUI.Button(new Rect(Screen.width * 0.30f, Screen.height * 0.78f, Screen.width * 0.18f, Screen.height * 0.13f), string.Empty, mySkin.customStyles[3]))
                {
                    Application.OpenURL("http://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.tankwars2016");
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
                    }



                }
                // Sets cradiet and clears isMainMenu, so the next GUI call draws helpText instead
                // of the menu.
                if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.78f, Screen.width * 0.18f, Screen.height * 0.13f), string.Empty, mySkin.customStyles[5]))
                {
                    cradiet = true;
                    isMainMenu = false;
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
                    }



                }

                // Asks the shared Leaderboard instance to display its board.
                if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.78f, Screen.width * 0.18f, Screen.height * 0.13f), string.Empty, mySkin.customStyles[4]))
                {
                    Leaderboard.Instance.OnShowLeaderBoard();
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
                    }
                }

                // The toggle's style shows the stored state: style 6 while "Music On" is "True",
                // and style 7 otherwise, including when the key is unset.
                string getMusicOn = PlayerPrefs.GetString("Music On");
                if (getMusicOn == "True")
                {
                    if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.1f, Screen.width * 0.08f, Screen.width * 0.08f), string.Empty, mySkin.customStyles[6]))
                    {


                        // Turning music off writes three keys: "my_music" is the one Update reads,
                        // and "Music On" picks the button style.
                        PlayerPrefs.SetString("Music On", "False");
                        PlayerPrefs.Save();


                        musicOff.SetActive(true);

                        // adding music value for music =0 off 
                        PlayerPrefs.SetInt("Music", 0);
                        PlayerPrefs.Save();

                        PlayerPrefs.SetInt("my_music", 0);
                        PlayerPrefs.Save();
                        if (PlayerPrefs.GetString("Sound Status") == "True")
                        {
                            GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
                        }
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.1f, Screen.width * 0.08f, Screen.width * 0.08f), string.Empty, mySkin.customStyles[7]))
                    {


                        PlayerPrefs.SetString("Music On", "True");
                        PlayerPrefs.Save();
                        musicOff.SetActive(false);

                        // adding music value for music =0 off 
                        PlayerPrefs.SetInt("Music", 1);
                        PlayerPrefs.Save();

                        PlayerPrefs.SetInt("my_music", 1);
                        PlayerPrefs.Save();

                        if (PlayerPrefs.GetString("Sound Status") == "True")
                        {
                            GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
                        }
                    }

                }
                // Read again on each GUI call, so the toggle's style always matches the stored
                // value.
                string getSstatus = PlayerPrefs.GetString("Sound Status");

                if (getSstatus == "True")
                {
                    if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.1f, Screen.width * 0.08f, Screen.width * 0.08f), string.Empty, mySkin.customStyles[8]))
                    {
                        PlayerPrefs.SetString("Sound Status", "False");
                        isSoundOff = true;
                        PlayerPrefs.Save();




                        if (PlayerPrefs.GetString("Sound Status") == "True")
                        {
                            GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
                        }




                    }
                }
                else
                {

                    if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.1f, Screen.width * 0.08f, Screen.width * 0.08f), string.Empty, mySkin.customStyles[9]))
                    {
                        PlayerPrefs.SetString("Sound Status", "True");
                        isSoundOff = false;
                        PlayerPrefs.Save();
                        // Sound was just set to "True", so this click always plays when sound is
                        // turned on.
                        if (PlayerPrefs.GetString("Sound Status") == "True")
                        {
                            GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
                        }



                    }
                }


              

            }
            
            // The full-screen texture stays until any key or click, which returns to the main
            // menu.
            if(cradiet)
            {
            GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),helpText);
            
                if(Input.anyKeyDown)
                {
                    cradiet = false;
                    isMainMenu = true;
                    if (PlayerPrefs.GetString("Sound Status") == "True")
                    {
                        GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
                    }

                }
            }
          
            
        }
	}



	
	/// <summary>
	/// Starts the large native activity indicator on handheld devices so it shows while the next
	/// scene loads.
	/// </summary>
	void Load()
	{
		
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();

	}
	
	public Texture helpText;
	
}
