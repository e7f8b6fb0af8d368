/*
 * Level-selection screen drawn with immediate-mode GUI: a full-screen background with a two-row
 * grid of ten square slots. Each slot after the first is a clickable button only if the previous
 * level's unlock value in PlayerPrefs is 1, and a locked box if it is 0. Clicking a slot starts
 * the device activity indicator, sets that slot's "levelN_On" flag and loads the scene named
 * "level 1". Start clears all ten flags first, so after one click only that slot's flag is set.
 * Escape returns to scene 0.
 */
using UnityEngine;

public class Swapimg : MonoBehaviour
{
	
	/// <summary>
	/// The skin needs at least eleven custom styles: index 0 for locked slots and indices 1 to 10
	/// for the ten slot buttons, in order.
	/// </summary>
	public GUISkin CarSelectMenu;
	public Texture levelselection;
	public AudioClip btn_click;
	
	
	
	/// <summary>
	/// Zeroes every selection flag on entry, so a flag left at 1 by an earlier visit does not
	/// remain alongside the newly chosen one.
	/// </summary>
	void Start ()
	{   
        PlayerPrefs.SetInt("level1_On", 0);
        PlayerPrefs.SetInt("level2_On", 0);
        PlayerPrefs.SetInt("level3_On", 0);
        PlayerPrefs.SetInt("level4_On", 0);
        PlayerPrefs.SetInt("level5_On", 0);
        PlayerPrefs.SetInt("level6_On", 0);
        PlayerPrefs.SetInt("level7_On", 0);
        PlayerPrefs.SetInt("level8_On", 0);
        PlayerPrefs.SetInt("level9_On", 0);
        PlayerPrefs.SetInt("level10_On", 0);
		
	}
	
	
	/// <summary>
	/// GetKey is true on every frame the key is held, so the indicator start and scene load can be
	/// requested on several consecutive frames.
	/// </summary>
	void Update ()
	{
		if(Input.GetKey(KeyCode.Escape))
		{
			Load();
			Application.LoadLevel(0);
		}
	}
	
	
	/// <summary>
	/// OnGUI can run several times per frame, but GUI.Button returns true only in the event pass
	/// that handles the click, so each click triggers one load.
	/// </summary>
	void OnGUI()
	{
		GUI.skin = CarSelectMenu;
		// The background is drawn first so the slots render on top of it.
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), levelselection);
        // Slot 1 is always unlocked. Slots are squares sized 0.12 of screen width in both
        // dimensions, with columns at 0.10, 0.28, 0.46, 0.64 and 0.82 of width. On a
        // 1000-pixel-wide screen they start at 100, 280, 460, 640 and 820 with 120-pixel sides,
        // leaving 60-pixel gaps.
        if(GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.30f, Screen.width * 0.12f, Screen.width * 0.12f), " ", CarSelectMenu.customStyles[1]))
		{
			Load();
            PlayerPrefs.SetInt("level1_On", 1);
			Application.LoadLevel("level 1");
			// Sound plays only when the stored string is exactly "True"; a missing key returns the
			// default, which does not match. Volume scale 20 amplifies the clip beyond its normal
			// level.
			if(PlayerPrefs.GetString("Sound Status") == "True")
			{
				GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
			}
		}
		// Slot N+1 is gated by the stored value of "levelN". A value of 0, which is also the
		// result when the key does not exist, draws a non-clickable locked box. A value of 1 draws
		// the button, and any other value draws nothing in that slot.
		if(PlayerPrefs.GetInt("level1") == 0)
	    {
            GUI.Box(new Rect(Screen.width * 0.28f, Screen.height * 0.30f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[0]);
		}
        else
        if (PlayerPrefs.GetInt("level1") == 1)
        {
            // Unlocked slot 2 uses style 2 and sets "level2_On"; each following block repeats this
            // pattern with the style index and flag number one higher.
            if (GUI.Button(new Rect(Screen.width*0.28f, // x left
             Screen.height * 0.30f,  //y down
            Screen.width * 0.12f, 
            Screen.width * 0.12f), " ", CarSelectMenu.customStyles[2]))
            {
                Load();
                PlayerPrefs.SetInt("level2_On", 1);
                Application.LoadLevel("level 1");
			   if(PlayerPrefs.GetString("Sound Status") == "True")
			   {
				   GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
			   }    
            } 
        }
        if (PlayerPrefs.GetInt("level2") == 0)
	    {
            GUI.Box(new Rect(Screen.width * 0.46f, Screen.height * 0.30f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[0]);
		}
        else
        if (PlayerPrefs.GetInt("level2") == 1)
        {
            if (GUI.Button(new Rect(Screen.width*0.46f, // x left
             Screen.height * 0.3f,  //y down
            Screen.width * 0.12f, 
            Screen.width * 0.12f), " ", CarSelectMenu.customStyles[3]))
            {
                Load();
                PlayerPrefs.SetInt("level3_On", 1);
                Application.LoadLevel("level 1");
			   if(PlayerPrefs.GetString("Sound Status") == "True")
			   {
				   GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
			   }    
            } 
        }
        if (PlayerPrefs.GetInt("level3") == 0)
	    {
            GUI.Box(new Rect(Screen.width * 0.64f, Screen.height * 0.30f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[0]);
		}
        else
        if (PlayerPrefs.GetInt("level3") == 1)
        {
            if (GUI.Button(new Rect(Screen.width*0.64f, // x left
             Screen.height * 0.30f,  //y down
            Screen.width * 0.12f, 
            Screen.width * 0.12f), " ", CarSelectMenu.customStyles[4]))
            {
                Load();
                PlayerPrefs.SetInt("level4_On", 1);
                Application.LoadLevel("level 1");
			   if(PlayerPrefs.GetString("Sound Status") == "True")
			   {
				   GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
			   }    
            } 
        }
        if (PlayerPrefs.GetInt("level4") == 0)
	    {
            GUI.Box(new Rect(Screen.width * 0.82f, Screen.height * 0.30f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[0]);
		}
        else
        if (PlayerPrefs.GetInt("level4") == 1)
        {
            if (GUI.Button(new Rect(Screen.width*0.82f, // x left
            Screen.height * 0.30f,  //y down
            Screen.width * 0.12f, 
            Screen.width * 0.12f), " ", CarSelectMenu.customStyles[5]))
            {
                Load();
                PlayerPrefs.SetInt("level5_On", 1);
                Application.LoadLevel("level 1");
			   if(PlayerPrefs.GetString("Sound Status") == "True")
			   {
				   GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
			   }    
            } 
        }
        // The second row starts here at 0.60 of screen height, reusing the same five column
        // positions for slots 6 to 10.
        if (PlayerPrefs.GetInt("level5") == 0)
	    {
            GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.60f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[0]);
		}
        else
        if (PlayerPrefs.GetInt("level5") == 1)
        {
            if (GUI.Button(new Rect(Screen.width*0.1f, // x left
            Screen.height * 0.60f,  //y down
            Screen.width * 0.12f, 
            Screen.width * 0.12f), " ", CarSelectMenu.customStyles[6]))
            {
                Load();
                PlayerPrefs.SetInt("level6_On", 1);
                Application.LoadLevel("level 1");
			   if(PlayerPrefs.GetString("Sound Status") == "True")
			   {
				   GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
			   }    
            } 
        }
        if (PlayerPrefs.GetInt("level6") == 0)
	    {
            GUI.Box(new Rect(Screen.width * 0.28f, Screen.height * 0.60f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[0]);
		}
        else
        if (PlayerPrefs.GetInt("level6") == 1)
        {
            if (GUI.Button(new Rect(Screen.width*0.28f, // x left
            Screen.height * 0.60f,  //y down
            Screen.width * 0.12f, 
            Screen.width * 0.12f), " ", CarSelectMenu.customStyles[7]))
            {
                Load();
                PlayerPrefs.SetInt("level7_On", 1);
                Application.LoadLevel("level 1");
			   if(PlayerPrefs.GetString("Sound Status") == "True")
			   {
				   GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
			   }    
            } 
        }
        if (PlayerPrefs.GetInt("level7") == 0)
	    {
            GUI.Box(new Rect(Screen.width * 0.46f, Screen.height * 0.60f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[0]);
		}
        else
        if (PlayerPrefs.GetInt("level7") == 1)
        {
            if (GUI.Button(new Rect(Screen.width*0.46f, // x left
            Screen.height * 0.6f,  //y down
            Screen.width * 0.12f, 
            Screen.width * 0.12f), " ", CarSelectMenu.customStyles[8]))
            {
                Load();
                PlayerPrefs.SetInt("level8_On", 1);
                Application.LoadLevel("level 1");
			   if(PlayerPrefs.GetString("Sound Status") == "True")
			   {
				   GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
			   }    
            } 
        }
        if (PlayerPrefs.GetInt("level8") == 0)
	    {
            GUI.Box(new Rect(Screen.width * 0.64f, Screen.height * 0.60f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[0]);
		}
        else
        if (PlayerPrefs.GetInt("level8") == 1)
        {
            if (GUI.Button(new Rect(Screen.width*0.64f, // x left
            Screen.height * 0.6f,  //y down
            Screen.width * 0.12f, 
            Screen.width * 0.12f), " ", CarSelectMenu.customStyles[9]))
            {
                Load();
                PlayerPrefs.SetInt("level9_On", 1);
                Application.LoadLevel("level 1");
			   if(PlayerPrefs.GetString("Sound Status") == "True")
			   {
				   GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
			   }    
            } 
        }
        if (PlayerPrefs.GetInt("level9") == 0)
	    {
            GUI.Box(new Rect(Screen.width * 0.82f, Screen.height * 0.60f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, CarSelectMenu.customStyles[0]);
		}
        else
        if (PlayerPrefs.GetInt("level9") == 1)
        {
            // Slot 10 uses the last required style, index 10; it is unlocked by "level9", and no
            // slot checks "level10".
            if (GUI.Button(new Rect(Screen.width*0.82f, // x left
            Screen.height * 0.6f,  //y down
            Screen.width * 0.12f, 
            Screen.width * 0.12f), " ", CarSelectMenu.customStyles[10]))
            {
                Load();
                PlayerPrefs.SetInt("level10_On", 1);
                Application.LoadLevel("level 1");
			   if(PlayerPrefs.GetString("Sound Status") == "True")
			   {
				   GetComponent<AudioSource>().PlayOneShot(btn_click, 20.0f);
			   }    
            } 
        }
		
				

	}
	
	/// <summary>
	/// Shows the large Android-style spinner on handheld devices while the next scene loads; every
	/// slot click and the Escape path call this before loading.
	/// </summary>
	void Load ()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();	
	}
}
