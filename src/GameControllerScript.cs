/*
 * Tracks one mission's kill counts against per-stage targets, detects when a stage is cleared, and
 * draws the HUD, pause menu, stage-clear and game-over panels with Unity's immediate-mode GUI.
 * Start resets the static counters that other scripts increment, clears the levelN_clr flags and
 * picks the starting stage index from the first levelN_On preference equal to 1. Because
 * Achivement_up starts true, the first Update loads that stage's targets. Every Update then
 * derives the remaining counts and calls Level_Clr, which advances Level_count and sets level_clr
 * once the relevant targets reach zero. OnGUI uses level_clr and the player-destroyed flag to
 * choose a panel, and the Next button sets Achivement_up again so the following Update loads
 * targets for the stage Level_Clr already advanced to.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


public class GameControllerScript : MonoBehaviour
{

    /// <summary>
    /// Destruction counters are static so other scripts can increment them directly. Static values
    /// outlive a scene load, which is why Start sets each one back to zero.
    /// </summary>
    public static int tankDestroyedCount;
    public static int machineGunDestroyedCount;
    public static int oilTankerDestroyedCount;
    public static int cannonGunDestroyedCount;
    /// <summary>
    /// xpPoint is the XP gained in this run. xpEarn is what the end panels display, and after a
    /// game over it holds the saved cumulative total rather than this run's gain.
    /// </summary>
    public static int xpPoint;
    public static int xpEarn;

    /// <summary>
    /// Reset to 100 in Start and again each time a stage's targets are loaded in Update.
    /// </summary>
    public static int maxHealth = 100;
    /// <summary>
    /// Per-stage targets written by Achivement. The remaining counts below are these targets minus
    /// the matching destroyed counters.
    /// </summary>
    public static int tankDestroyed_remain;
	public static int machineGun_remain;
	public static int soldier_remain;
    
	public static int cannonRocket = 40;
    /// <summary>
    /// Recomputed every Update as target minus destroyed count, so they go negative when more are
    /// destroyed than required. Every clear test therefore uses &lt;= 0: a target of 4 tanks with 6
    /// destroyed gives -2 and still counts as cleared.
    /// </summary>
    public static int T_tankDestroyed_remain;
    public static int T_machineGun_remain;
    public static int T_soldier_remain;

    /// <summary>
    /// Status flags shared with other scripts, and Start clears all of them. isPause is set by the
    /// pause button and cleared by Resume or Main Menu.
    /// </summary>
    public static bool isHealthFall;
    public static bool isRocketLanucherDestroyed;
    public static bool isgameLevelTwo;
    public static bool isPause ;
    public static bool gameOver;
    /// <summary>
    /// Lets GetPreferencesData run only once per game over, because OnGUI repeats on every GUI
    /// event while the panel is up. Start does not reset it; it begins true with each new instance
    /// of this component.
    /// </summary>
    private bool isGameOver=true;

    public GUISkin guiSkin;
    public GUIStyle objectiveFont;
    public GUIStyle scoreStyle;
    public GUIStyle scoreFont;
    public GUIStyle statusFont;
    public GUIStyle missionStatusFont;
    public GUIStyle enemyDescriptionFont;
    public GUIStyle xpEarnFont;
    public GUIStyle resumeFont;

    private Texture pauseBtn;
    private Texture blackFillTexture;
    private Texture meneTex;
    private Texture nextLevelTex;
    private Texture restartTex;
    private Texture popupTex;
    private Texture RestartLevel;
    private Texture Resume;
    private Texture MainMenu;

    public Texture  tank_remain;
    public Texture  slodierremian;
    public Texture  machine_gun;
    


    private float SW = Screen.width;
    private float SH = Screen.height;

    private int btnpauseX;
    private int btnpauseY;
    private int btnpauseWidth;
    private int btnpauseHeight;

    private int pauseDialogX;
    private int pauseDialogY;
    private int pauseDialogWidth;
    private int pauseDialogeHeight;

    private int restartX;
    private int restartY;
    private int restartWidth;
    private int restartHeight;

    private int MMX;
    private int MMY;
    private int MMWidth;
    private int MMHeight;

    private int resumeX;
    private int resumeY;
    private int resumeWidth;
    private int resumeHeight;

    private int labelX;
    private int labelY;
    private int labelWidth;
    private int labelHeight;

    private int wonX;
    private int wonY;
    private int wonWidth;
    private int wonHeight;

    private int titleX;
    private int titleY;
    private int titleWidth;
    private int titleHeight;

    private int detailX;
    private int detailY;
    private int detailWidth;
    private int detailHeight;

    private int earnedX;
    private int earnedY;
    private int earnedWidth;
    private int earnedHeight;

    private int buttonX;
    private int buttonY;
    private int buttonWidth;
    private int buttonHeight;

    private string messageString;
    public FirstPersonControl fuelbar;

    public void Awake()
    {
		
    }
    /// <summary>
    /// Latches that let the "interadsPause" preference be written once per panel display, even
    /// though OnGUI runs many times per frame. isAdsFirePause covers the stage-clear and game-over
    /// panels and is rearmed whenever targets load in Update. isAdsFirePause11 covers the pause
    /// menu and is rearmed only by Start.
    /// </summary>
    private bool isAdsFirePause= true;
    private bool isAdsFirePause11= true;

    // Use this for initialization
    public void Start()
    {
         // With Achivement_up true, the first Update calls Achivement using the Level_count chosen
         // below, since no targets are set in Start itself.
         Achivement_up =true;
         level_clr=false;
         Level_count=0;
         Next_bol=false;
        
        isAdsFirePause=true;
        isAdsFirePause11=true;
        levelclr =false;
        
        // Clearing this here means a value of 1 can only come from a panel raised in this scene.
        PlayerPrefs.SetInt("interadsPause",0);
        gameOver = false;
        isHealthFall = false;
        isRocketLanucherDestroyed = false;
        isgameLevelTwo = false;
        isPause = false;

        maxHealth = 100;
        tankDestroyedCount = 0;
        machineGunDestroyedCount = 0;
        cannonRocket = 40;
        oilTankerDestroyedCount = 0;
        cannonGunDestroyedCount = 0;
        xpPoint = 0;
        xpEarn = 0;
        EnemyBulletCollision.isPlayerDestroyed = false;

        // Every cleared flag is zeroed at start. Level_Clr sets one of them to 1 when its stage is
        // completed.
        PlayerPrefs.SetInt("level1_clr",0);
        PlayerPrefs.SetInt("level2_clr",0); 
        PlayerPrefs.SetInt("level3_clr",0);
        PlayerPrefs.SetInt("level4_clr",0);
        PlayerPrefs.SetInt("level5_clr",0);
        PlayerPrefs.SetInt("level6_clr",0);
        PlayerPrefs.SetInt("level7_clr",0);
        PlayerPrefs.SetInt("level8_clr",0);
        PlayerPrefs.SetInt("level9_clr",0);
        
        // The first levelN_On flag equal to 1 wins and maps level N to index N-1, so if only
        // level4_On is set, Level_count becomes 3. If no flag is 1, Level_count keeps the 0
        // assigned above.
        if(PlayerPrefs.GetInt("level1_On")==1)
        Level_count=0;
        else if(PlayerPrefs.GetInt("level2_On")==1)
        Level_count=1;
        else if(PlayerPrefs.GetInt("level3_On")==1)
        Level_count=2;
        else if(PlayerPrefs.GetInt("level4_On")==1)
        Level_count=3;
        else if(PlayerPrefs.GetInt("level5_On")==1)
        Level_count=4;
        else if(PlayerPrefs.GetInt("level6_On")==1)
        Level_count=5;
        else if(PlayerPrefs.GetInt("level7_On")==1)
        Level_count=6;
        else if(PlayerPrefs.GetInt("level8_On")==1)
        Level_count=7;
        else if(PlayerPrefs.GetInt("level9_On")==1)
        Level_count=8;
        else if(PlayerPrefs.GetInt("level10_On")==1)
        Level_count=9;

		
    }

    public void Update()
    {  
       // Runs once after Start and again after each Next press. It loads targets for the current
       // Level_count, refills health and fuel, and rearms the stage-clear preference latch.
       if(Achivement_up == true)
       {
            Achivement ();
            maxHealth = 100;
            FirstPersonControl.maxFuel = 100;
            isAdsFirePause=true;
            Achivement_up =false;
        }
        
        
        // Recomputed every frame because the counters change in other scripts, so the HUD and
        // Level_Clr always see current values.
        T_tankDestroyed_remain = tankDestroyed_remain - tankDestroyedCount;
        T_machineGun_remain = machineGun_remain - machineGunDestroyedCount;
        // The soldier count is driven by oilTankerDestroyedCount, which is the same counter the
        // end panels show beside "Soldiers".
        T_soldier_remain = soldier_remain - oilTankerDestroyedCount;

        // Must follow the subtractions above so the clear test uses this frame's remaining values.
        Level_Clr ();
    }
    
    /// <summary>
    /// Sets the three targets for Level_count 0 through 9, where a zero target means that enemy
    /// type is not required. For any other index, including 10 after index 9 is cleared, no branch
    /// matches and the previous targets stay in place.
    /// </summary>
    public void Achivement()
    {
        if(Level_count==0)
        {
          tankDestroyed_remain=4;
          machineGun_remain=0;
          soldier_remain=0;
           
        }
       else if(Level_count==1)
        {
          tankDestroyed_remain=5;
          machineGun_remain=0;
          soldier_remain=0;
          
        }
        else if(Level_count==2)
        {
          tankDestroyed_remain=5;
          machineGun_remain=4;
          soldier_remain=0;
          
        }
        else if(Level_count==3)
        {
          tankDestroyed_remain=5;
          machineGun_remain=5;
          soldier_remain=0;
          
        }
        else if(Level_count==4)
        {
          tankDestroyed_remain=3;
          machineGun_remain=0;
          soldier_remain=4;
          
        }
        else if(Level_count==5)
        {
          tankDestroyed_remain=5;
          machineGun_remain=0;
          soldier_remain=4;
          
        }
        else if(Level_count==6)
        {
          tankDestroyed_remain=3;
          machineGun_remain=0;
          soldier_remain=3;
          
        }
        else if(Level_count==7)
        {
          tankDestroyed_remain=5;
          machineGun_remain=0;
          soldier_remain=4;
        }
        else if(Level_count==8)
        {
          tankDestroyed_remain=4;
          machineGun_remain=3;
          soldier_remain=3;
        }
        else if(Level_count==9)
        {
          // Index 9 has the largest set of targets: 5 tanks, 5 machine guns and 7 soldiers.
          tankDestroyed_remain=5;
          machineGun_remain=5;
          soldier_remain=7;
        } 
    }
    
       
    
    
    /// <summary>
    /// Set true by the Next button; nothing in this class reads it.
    /// </summary>
    public bool Next_bol;
    public bool levelclr;
    /// <summary>
    /// Zero-based stage index. Level_Clr increments it on a clear, so by the time Achivement runs
    /// again it already points at the next stage.
    /// </summary>
    public int Level_count ;
    /// <summary>
    /// True from a clear until the Next button is pressed. It blocks a second clear in the same
    /// stage and selects the stage-clear panel in OnGUI.
    /// </summary>
    public bool level_clr;
    public bool Achivement_up;
    
    /// <summary>
    /// Each branch tests only the targets that matter for its stage: tanks for indexes 0–1, tanks
    /// and machine guns for 2–3, tanks and soldiers for 4–7, and all three for 8–9. Every branch
    /// also requires scene index 3 to be loaded and level_clr to be false. For example, at index 2
    /// with targets 5 and 4, destroying 5 tanks and 4 guns brings both remaining counts to 0, so
    /// Level_count becomes 3, "level3" is saved and level_clr turns true.
    /// </summary>
    public void Level_Clr ()
    {
       
        if(T_tankDestroyed_remain<=0 && Application.loadedLevel==3 && Level_count==0 && !level_clr)
        {
            Level_count=1;
          
            // Preference keys use 1-based stage numbers, so clearing index 0 sets level1 and
            // level1_clr.
            PlayerPrefs.SetInt("level1",1);
                         PlayerPrefs.Save();   
            PlayerPrefs.SetInt("level1_clr",1);
            // Setting level_clr makes every branch fail until Next clears it. This credits the
            // stage once, even though Level_Clr runs every frame.
            level_clr=true;
            
        }  
        else if(T_tankDestroyed_remain<=0 && Application.loadedLevel==3 && Level_count==1 && !level_clr)
        {
            Level_count=2;
            PlayerPrefs.SetInt("level2",1);
            PlayerPrefs.Save();   
            PlayerPrefs.SetInt("level2_clr",1);
            level_clr=true;
        }
        else if(T_machineGun_remain<=0 && T_tankDestroyed_remain<=0 && Application.loadedLevel==3 && Level_count==2 && !level_clr)
        {
            Level_count=3;
            PlayerPrefs.SetInt("level3",1);
            PlayerPrefs.Save();   
            PlayerPrefs.SetInt("level3_clr",1);
            level_clr=true;

        }
        
        else if(T_machineGun_remain<=0 && T_tankDestroyed_remain<=0 && Application.loadedLevel==3 && Level_count==3 && !level_clr)
        {
            Level_count=4;
            PlayerPrefs.SetInt("level4",1);
            PlayerPrefs.Save();   
            PlayerPrefs.SetInt("level4_clr",1);
            level_clr=true;
        }
        
        else if(T_tankDestroyed_remain<=0 && T_soldier_remain<=0 && Application.loadedLevel==3 && Level_count==4&& !level_clr)
        {
            Level_count=5;
            PlayerPrefs.SetInt("level5",1);
            PlayerPrefs.Save();   
            PlayerPrefs.SetInt("level5_clr",1);
            level_clr=true;
        }
        
        else if(T_tankDestroyed_remain<=0 && T_soldier_remain<=0 && Application.loadedLevel==3 && Level_count==5&& !level_clr)
        {
            Level_count=6;
            PlayerPrefs.SetInt("level6",1);
            PlayerPrefs.Save();   
            PlayerPrefs.SetInt("level6_clr",1);
            level_clr=true;
        }
        
        else if(T_tankDestroyed_remain<=0 && T_soldier_remain<=0 && Application.loadedLevel==3 && Level_count==6&& !level_clr)
        {
            Level_count=7;
            PlayerPrefs.SetInt("level7",1);
            PlayerPrefs.Save();   
            PlayerPrefs.SetInt("level7_clr",1);
            level_clr=true;
        }
        
        else if(T_tankDestroyed_remain<=0 && T_soldier_remain<=0 && Application.loadedLevel==3 && Level_count==7&& !level_clr)
        {
            Level_count=8;
            PlayerPrefs.SetInt("level8",1);
            PlayerPrefs.Save();   
            PlayerPrefs.SetInt("level8_clr",1);
            level_clr=true;
        }
        
        else if(T_tankDestroyed_remain<=0 && T_soldier_remain<=0 && T_machineGun_remain<=0 && Application.loadedLevel==3 && Level_count==8&& !level_clr)
        {
            Level_count=9;
            PlayerPrefs.SetInt("level9",1);
            PlayerPrefs.Save();   
            PlayerPrefs.SetInt("level9_clr",1);
            level_clr=true;
        }
        
        else if(T_tankDestroyed_remain<=0 && T_soldier_remain<=0 && T_machineGun_remain<=0 && Application.loadedLevel==3 && Level_count==9&& !level_clr)
        {
            Level_count=10;
            PlayerPrefs.SetInt("level10",1);
            PlayerPrefs.Save();   
            PlayerPrefs.SetInt("level10_clr",1);
            level_clr=true;
        }
        
    }
    
    public bool pause1;
    public Texture pause;
    public Texture levelclr1;  
    public Texture gameOver1; 

    /// <summary>
    /// OnGUI runs several times per frame (layout, repaint and input events), which is why the
    /// one-time writes below are guarded by latches. Nothing is drawn while the waypoint script
    /// reports a next box or a cleared last wave.
    /// </summary>
    public void OnGUI()
    {
        if (EnemyTankActivewaypointclear.isNextBox || EnemyTankActivewaypointclear.LastWaveClear)
            return;
        GUI.skin = guiSkin;
        
        // Font sizes follow the current screen so text scales with resolution. On a 720-pixel-tall
        // screen, style 2 gets 36 and style 4 gets 28.
        guiSkin.customStyles[2].fontSize = Screen.height/20;
        guiSkin.customStyles[3].fontSize = Screen.width/30;
        guiSkin.customStyles[4].fontSize = Screen.height/25;
        guiSkin.customStyles[5].fontSize = Screen.height/40;
        guiSkin.customStyles[6].fontSize = Screen.height/30;
        guiSkin.customStyles[7].fontSize = Screen.height/27;
        guiSkin.customStyles[8].fontSize = Screen.height/35;
        
        // The HUD appears only during normal play: not paused, player alive, not game over and
        // stage not cleared.
        if (!isPause && !EnemyBulletCollision.isPlayerDestroyed && !gameOver && !level_clr)
        {
            // The pause button is a square sized from screen width in the top-right corner.
            // Setting timeScale to 0 stops scaled time, but OnGUI keeps running so the pause menu
            // can still take clicks.
            if (GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.02f, Screen.width *0.07f,Screen.width *0.07f), string.Empty, guiSkin.customStyles[16]))
            {
                Time.timeScale = 0;
                isPause = true;
            }
            
            GUI.DrawTexture(new Rect(Screen.width*0.4f, Screen.height*0.04f, Screen.width *0.1f, Screen.height *0.1f),tank_remain);
            // Each counter shows the remaining count, which can read negative once more enemies
            // are destroyed than required.
            GUI.Label(new Rect(Screen.width*0.44f, Screen.height*0.05f, Screen.width *0.08f, Screen.height *0.08f),T_tankDestroyed_remain.ToString(), guiSkin.customStyles[19]);
            
            GUI.DrawTexture(new Rect(Screen.width*0.55f, Screen.height*0.04f, Screen.width *0.1f, Screen.height *0.1f),slodierremian);
            GUI.Label(new Rect(Screen.width*0.59f, Screen.height*0.05f, Screen.width *0.08f, Screen.height *0.08f),T_soldier_remain.ToString() , guiSkin.customStyles[19]);
            
            GUI.DrawTexture(new Rect(Screen.width*0.7f, Screen.height*0.04f, Screen.width *0.1f, Screen.height *0.1f),machine_gun);
            GUI.Label(new Rect(Screen.width*0.74f, Screen.height*0.05f, Screen.width *0.08f, Screen.height *0.08f),T_machineGun_remain.ToString(), guiSkin.customStyles[19]);
        }

        // Raises "interadsPause" only on the first pause since Start, because isAdsFirePause11 is
        // not rearmed on Resume.
        if (isPause && !EnemyTankActivewaypointclear.isNextBox)
        {   
            if(isAdsFirePause11==true)
            {
                    PlayerPrefs.SetInt("interadsPause",1);
                    isAdsFirePause11=false;
            }

            GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.12f, Screen.width *0.4f, Screen.height *0.88f),pause); 
            
            // Resume restores full volume and the time scale. Because timeScale is global and
            // persists across scene loads, each button that leaves a frozen panel sets it back to
            // 1.
            if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.41f, Screen.width *0.2f, Screen.height *0.12f), string.Empty, guiSkin.customStyles[12]))
            {

                    AudioListener.volume = 1f;
                    isPause = false;
                    Time.timeScale = 1;

                       
            }

            // Restores volume and time before loading the level selection scene, so that scene
            // does not start frozen.
            if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.58f, Screen.width *0.2f, Screen.height *0.12f), string.Empty, guiSkin.customStyles[13]))
            {
                    AudioListener.volume = 1f;
                    Time.timeScale = 1;
                    Application.LoadLevel("levelselection");
            }

            if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.75f, Screen.width *0.2f, Screen.height *0.12f), string.Empty, guiSkin.customStyles[14]))
            {
                    Time.timeScale = 1;
                    isPause = false;
                    Application.LoadLevel("mainMenu");
            }
       
        }

        // The stage-clear panel takes precedence over game over because of the else-if below. Time
        // is set to 0 on every GUI pass while the panel is shown.
        if (level_clr)
        {
            if(isAdsFirePause==true)
                {
                    PlayerPrefs.SetInt("Leaderbaord_add",1);
                    PlayerPrefs.SetInt("interadsPause",1);
                    isAdsFirePause=false;
                }
                
                Time.timeScale=0;
                GUI.DrawTexture(new Rect(Screen.width*0.1f, Screen.height*0.12f, Screen.width *0.8f, Screen.height *0.88f),levelclr1);  
                
                // These labels show the raw destroyed counters, not the remaining values used by
                // the HUD.
                GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.4f, Screen.width *0.1f, Screen.height *0.1f),"Enemy Tanks", guiSkin.customStyles[5]);
                GUI.Label(new Rect(Screen.width*0.45f, Screen.height*0.4f, Screen.width *0.1f, Screen.height *0.1f),tankDestroyedCount.ToString(), guiSkin.customStyles[6]);

                
                
                GUI.Label(new Rect(Screen.width*0.55f, Screen.height*0.4f, Screen.width *0.1f, Screen.height *0.1f),"Machine Guns", guiSkin.customStyles[5]);
                GUI.Label(new Rect(Screen.width*0.7f, Screen.height*0.4f, Screen.width *0.1f, Screen.height *0.1f),machineGunDestroyedCount.ToString(), guiSkin.customStyles[6]);
                
                if (isRocketLanucherDestroyed)
                GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight *2, detailWidth, detailHeight), "1", guiSkin.customStyles[6]);
                else
                GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight *2, detailWidth, detailHeight), "0", guiSkin.customStyles[6]);
                
                GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.5f, Screen.width *0.08f, Screen.height *0.05f),"Cannon Guns", guiSkin.customStyles[5]);
                GUI.Label(new Rect(Screen.width*0.45f, Screen.height*0.5f, Screen.width *0.08f, Screen.height *0.05f),cannonGunDestroyedCount.ToString(), guiSkin.customStyles[6]);
                
                GUI.Label(new Rect(Screen.width*0.55f, Screen.height*0.5f, Screen.width *0.08f, Screen.height *0.05f),"Soldiers", guiSkin.customStyles[5]);
                GUI.Label(new Rect(Screen.width*0.7f, Screen.height*0.5f, Screen.width *0.08f, Screen.height *0.05f),oilTankerDestroyedCount.ToString(), guiSkin.customStyles[6]);

                // On this panel xpEarn still holds whatever value it had, because only the
                // game-over path calls GetPreferencesData.
                GUI.Label(new Rect(Screen.width*0.4f, Screen.height*0.58f, Screen.width *0.08f, Screen.height *0.05f), "XP Earned:", guiSkin.customStyles[3]);
                GUI.Label(new Rect(Screen.width*0.6f, Screen.height*0.58f, Screen.width *0.08f, Screen.height *0.05f), xpEarn.ToString(), guiSkin.customStyles[7]);
                
              

                // Next resets three counters and clears level_clr so the HUD and Level_Clr resume.
                // It also sets Achivement_up so the next Update loads targets for the Level_count
                // that Level_Clr already advanced. The cannon gun and XP counters are left
                // unchanged.
                if (GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.65f, Screen.width *0.18f, Screen.height *0.12f), string.Empty, guiSkin.customStyles[18]))
                {
                    Time.timeScale=1;
                    Next_bol=true;
                    level_clr=false;
                    machineGunDestroyedCount=0;
                    oilTankerDestroyedCount=0;
                    tankDestroyedCount=0;
                    
                    
                    PlayerPrefs.SetInt("Update_ads_req",1);
                    PlayerPrefs.SetInt("level2_act",1);
                    Achivement_up=true;
                }
                
                if (GUI.Button(new Rect(Screen.width*0.55f, Screen.height*0.65f, Screen.width *0.18f, Screen.height *0.12f), string.Empty, guiSkin.customStyles[13]))
                {
                    Application.LoadLevel("levelselection");
                    Time.timeScale = 1;
                }
                
                // Only writes the show_leaders preference; nothing else happens in this class.
                if (GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.8f, Screen.width *0.18f, Screen.height *0.12f), string.Empty, guiSkin.customStyles[24]))
                {
                   PlayerPrefs.SetInt("show_leaders",1);
                }
                if (GUI.Button(new Rect(Screen.width*0.55f, Screen.height*0.8f, Screen.width *0.18f, Screen.height *0.12f), string.Empty, guiSkin.customStyles[14]))
                {
                    Time.timeScale =1;
                    Application.LoadLevel("mainMenu");
                }
                     
        }

        else if (EnemyBulletCollision.isPlayerDestroyed)
        {
            // Reached only when the player is destroyed and the stage is not cleared. isPause is
            // forced false so the pause menu is not drawn on later passes.
            isPause = false;
            // Called once through the isGameOver latch, so this run's XP is added to the saved
            // total a single time rather than on every GUI pass.
            if(isGameOver)
            GetPreferencesData();
            if(isAdsFirePause==true)
            {
                PlayerPrefs.SetInt("interadsPause",1);
                isAdsFirePause=false;
            }
            
            // Freezes time on every pass while the game-over panel is up; both buttons below set
            // it back to 1 before loading another scene.
            Time.timeScale =0;
             GUI.DrawTexture(new Rect(Screen.width*0.2f, Screen.height*0.12f, Screen.width *0.6f, Screen.height *0.88f),gameOver1); 
            
               GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.4f, Screen.width *0.1f, Screen.height *0.1f),"Enemy Tanks", guiSkin.customStyles[5]);
                GUI.Label(new Rect(Screen.width*0.45f, Screen.height*0.4f, Screen.width *0.1f, Screen.height *0.1f),tankDestroyedCount.ToString(), guiSkin.customStyles[6]);
                
                GUI.Label(new Rect(Screen.width*0.55f, Screen.height*0.4f, Screen.width *0.1f, Screen.height *0.1f),"Machine Guns", guiSkin.customStyles[5]);
                GUI.Label(new Rect(Screen.width*0.7f, Screen.height*0.4f, Screen.width *0.1f, Screen.height *0.1f),machineGunDestroyedCount.ToString(), guiSkin.customStyles[6]);
                
                if (isRocketLanucherDestroyed)
                GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight *2, detailWidth, detailHeight), "1", guiSkin.customStyles[6]);
                else
                GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight *2, detailWidth, detailHeight), "0", guiSkin.customStyles[6]);
                
                GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.5f, Screen.width *0.08f, Screen.height *0.05f),"Cannon Guns", guiSkin.customStyles[5]);
                GUI.Label(new Rect(Screen.width*0.45f, Screen.height*0.5f, Screen.width *0.08f, Screen.height *0.05f),cannonGunDestroyedCount.ToString(), guiSkin.customStyles[6]);
                
                GUI.Label(new Rect(Screen.width*0.55f, Screen.height*0.5f, Screen.width *0.08f, Screen.height *0.05f),"Soldiers", guiSkin.customStyles[5]);
                GUI.Label(new Rect(Screen.width*0.7f, Screen.height*0.5f, Screen.width *0.08f, Screen.height *0.05f),oilTankerDestroyedCount.ToString(), guiSkin.customStyles[6]);

                GUI.Label(new Rect(Screen.width*0.4f, Screen.height*0.63f, Screen.width *0.08f, Screen.height *0.05f), "XP Earned:", guiSkin.customStyles[3]);
                GUI.Label(new Rect(Screen.width*0.6f, Screen.height*0.63f, Screen.width *0.08f, Screen.height *0.05f), xpEarn.ToString(), guiSkin.customStyles[7]);
                
            
                if (GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.75f, Screen.width *0.18f, Screen.height *0.12f), string.Empty, guiSkin.customStyles[13]))
                {
                    Time.timeScale =1;
                    Application.LoadLevel("levelselection");
                }

                if (GUI.Button(new Rect(Screen.width*0.55f, Screen.height*0.75f, Screen.width *0.18f, Screen.height *0.12f), string.Empty, guiSkin.customStyles[14]))
                {
                    Time.timeScale =1;
                    Application.LoadLevel("mainMenu");
                }
        }
    }

    /// <summary>
    /// Loads textures by name from Resources folders. Resources.Load returns null when no asset
    /// matches a name, which leaves the corresponding field null.
    /// </summary>
    public void LoadMyResources()
    {
        pauseBtn = (Texture)Resources.Load("pauseBrn", typeof(Texture));
        blackFillTexture = (Texture)Resources.Load("blackFillout", typeof(Texture));
        meneTex = (Texture)Resources.Load("menus", typeof(Texture));
        nextLevelTex = (Texture)Resources.Load("next level-1", typeof(Texture));
        restartTex = (Texture)Resources.Load("restarts", typeof(Texture));
        popupTex = (Texture)Resources.Load("popup", typeof(Texture));
        RestartLevel = (Texture)Resources.Load("restart 1", typeof(Texture));
        Resume = (Texture)Resources.Load("resume", typeof(Texture));
        MainMenu = (Texture)Resources.Load("menu 1", typeof(Texture));
    }

    /// <summary>
    /// Adds this run's xpPoint to the saved "XPPoint" and reads it back for display. For example, a
    /// saved value of 120 with xpPoint 30 stores 150 and sets xpEarn to 150. Clearing isGameOver
    /// stops OnGUI from calling this again.
    /// </summary>
    public void GetPreferencesData()
    {
        int xpUpdate = PlayerPrefs.GetInt("XPPoint") + xpPoint;
        PlayerPrefs.SetInt("XPPoint", xpUpdate);
        xpUpdate = PlayerPrefs.GetInt("XPPoint");
        isGameOver = false;
        xpEarn = xpUpdate;
    }

    /// <summary>
    /// An iterator, so it only runs through StartCoroutine. It shows the large handheld activity
    /// indicator and then yields once via a zero-second wait.
    /// </summary>
    public IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }
}
