/*
 * Tests the main-menu Menu component and the pieces that read its settings. MainMenu registers
 * mainMenu (0), empty (1) and levelselection (2), and builds the Menu in scene 0 with its skin,
 * music-off marker, click clip and help texture. It then loads that scene and runs two frames, and
 * the menu field keeps the instance for the toggle checks. Each test clicks a menu style and
 * checks the loaded scene, the engine log, PlayerPrefs keys or the drawn items.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Set by the scene builder, so it refers to the Menu made by the latest load of scene 0.
    /// </summary>
    Menu menu;

    void MainMenu()
    {
        Engine.AddScene("mainMenu", () =>
        {
            var g = Make("Menu");
            g.AddComponent<AudioSource>();
            menu = g.AddComponent<Menu>();
            menu.mySkin = Skin(10);
            menu.musicOff = Make("musicOff");
            menu.btn_click = Clip("click");
            menu.helpText = Tex("helpText");
        });
        Engine.AddScene("empty", () => { });
        // This is Play's target; its index 2 is what PlayLoadsTheLevelSelection checks.
        Engine.AddScene("levelselection", () => Make("Swapimg").AddComponent<Swapimg>());
        Application.LoadLevel(0);
        Engine.Frame();
        Engine.Frame();
    }

    static bool Shows(string texture) { return Engine.Drawn.Any(d => d.texture == texture); }

    [Fact]
    public void PlayLoadsTheLevelSelection()
    {
        MainMenu();
        Click("style2");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal("levelselection", Application.loadedLevelName);
    }

    [Fact]
    public void ShareOpensTheShareUrl()
    {
        MainMenu();
        Click("style3");
        // style3 logs a URL that opens a sharer.php page, and the click also plays its sound.
        Assert.Contains(Engine.Log, l => l.StartsWith("url http") && l.Contains("sharer.php?u=") && l.EndsWith("id=com.example.tankwars2016"));
        Assert.Contains("sound click", Engine.Log);
    }

    // leaders posts the XP and shows the board through Leaderboard; the menu button shows it too
    [Fact]
    public void LeaderboardPostsXpAndShowsTheBoard()
    {
        MainMenu();
        // leaders reacts to both flags set below.
        Make("leaders").AddComponent<leaders>();
        PlayerPrefs.SetInt("Leaderbaord_add", 1);
        PlayerPrefs.SetInt("show_leaders", 1);
        Engine.Frame();
        Engine.Frame();
        // The single logged score has the form "score <value> XP". Its value must lie in 100..119,
        // and the board line must carry the same value.
        string[] score = Engine.Log.Single(l => l.StartsWith("score ")).Split(' ');
        Assert.Equal("XP", score[2]);
        Assert.InRange(int.Parse(score[1]), 100, 119);
        Assert.Equal(new[] { "leaderboard XP: " + score[1] }, Engine.Log.Where(l => l.StartsWith("leaderboard")));
        // Both flags read back as 0 after one frame pair, and only one board line is logged.
        Assert.Equal(0, PlayerPrefs.GetInt("Leaderbaord_add") + PlayerPrefs.GetInt("show_leaders"));
        Click("style4");
        // The menu's style4 button shows the board a second time with the same XP.
        Assert.Equal(2, Engine.Log.Count(l => l == "leaderboard XP: " + score[1]));
    }

    [Fact]
    public void CreditsShowUntilAKeyGoesDown()
    {
        MainMenu();
        Click("style5");
        // style5 opens the credits. The extra frame lets the help texture draw in place of the
        // buttons, so Play's style2 is not drawn.
        Engine.Frame();
        Assert.True(Shows("helpText"));
        Assert.Null(Drawn("style2"));
        // Any key closes the credits; two frames process the key and redraw the menu.
        Engine.Press(KeyCode.Space);
        Engine.Frame();
        Engine.Frame();
        Assert.False(Shows("helpText"));
        Assert.NotNull(Drawn("style2"));
    }

    // The toggle keeps the three keys in step; Menu's and BackgroundSound's markers follow
    [Fact]
    public void MusicToggleSwitchesTheSettingAndTheMarkers()
    {
        MainMenu();
        var marker = Make("bgMusicOff");
        Make("music").AddComponent<BackgroundSound>().musicOff = marker;
        Engine.Frame();
        // Both markers start active, which matches music being off.
        Assert.True(menu.musicOff.activeSelf && marker.activeSelf);
        Click("style7");
        Engine.Frame();
        Assert.Equal("True", PlayerPrefs.GetString("Music On"));
        // "Music" and "my_music" are each 1, so the sum is 2.
        Assert.Equal(2, PlayerPrefs.GetInt("Music") + PlayerPrefs.GetInt("my_music"));
        Assert.False(menu.musicOff.activeSelf || marker.activeSelf);
        Click("style6");
        Engine.Frame();
        Assert.Equal("False", PlayerPrefs.GetString("Music On"));
        // The default of 9 shows the keys are written as 0 rather than deleted; a missing key
        // would make the sum 18.
        Assert.Equal(0, PlayerPrefs.GetInt("Music", 9) + PlayerPrefs.GetInt("my_music", 9));
        Assert.True(menu.musicOff.activeSelf && marker.activeSelf);
        // Once music is off, the on button style7 is drawn again.
        Assert.NotNull(Drawn("style7"));
    }

    // The sound toggle drives "Sound Status", Menu.isSoundOff, the clicks and the rocket's shot
    [Fact]
    public void SoundToggleIsHonouredByClicksAndGameSounds()
    {
        MainMenu();
        // The editor platform lets the M key fire the turret.
        Application.platform = RuntimePlatform.WindowsEditor;
        // Starting from 40 rockets makes each shot's count known.
        GameControllerScript.cannonRocket = 40;
        var t = Make("Turret");
        t.AddComponent<AudioSource>();
        var turret = t.AddComponent<TurretPosition>();
        turret.Shot = Clip("shot");
        turret.bullet = Prefab("rocket").transform;
        turret.tankCannonParticle = Prefab("flash").transform;
        turret.guiSkin = Skin(2);
        Make("TurretParticlePos");
        Engine.Frame();
        Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
        Assert.False(Menu.isSoundOff);

        Click("style8");
        Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
        Assert.True(Menu.isSoundOff);
        // A click with sound off leaves no click sound in the log.
        Click("style3");
        Engine.Hold(KeyCode.M, true);
        Engine.Frame();
        Engine.Hold(KeyCode.M, false);
        // The rocket fires anyway with sound off, going from 40 to 39 with no shot sound.
        Assert.Equal(39, GameControllerScript.cannonRocket);
        Assert.DoesNotContain("sound click", Engine.Log);
        Assert.DoesNotContain("sound shot", Engine.Log);

        Click("style9");
        Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
        Assert.False(Menu.isSoundOff);
        Assert.Contains("sound click", Engine.Log);
        // Waits past the 2 s fire rate before the next shot.
        Engine.Run(2.1f);
        Engine.Hold(KeyCode.M, true);
        Engine.Frame();
        // With sound back on, the shot is heard and the count is 38.
        Assert.Equal(38, GameControllerScript.cannonRocket);
        Assert.Contains("sound shot", Engine.Log);
    }

    [Fact]
    public void EscapeQuits()
    {
        MainMenu();
        // Escape on the main menu logs "quit" and sets isQuit.
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.Contains("quit", Engine.Log);
        Assert.True(Application.isQuit);
    }
}
