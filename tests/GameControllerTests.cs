/*
 * Loads a four-scene game in which only index 2, "level 2", builds a GameController. Its HUD,
 * pause, game-over and level-clear screens are then driven by clicks on the skin's styles. Kills
 * reach the controller through the "enemykill" PlayerPrefs key and health through the static
 * GameController.playerHealth. Scene loads are counted from "load" lines in Engine.Log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameControllerTests : GameTest
{
    void Level2()
    {
        // The order fixes the indices: 0 is the main menu and level 3 comes after level 2.
        Engine.AddScene("mainMenu", () => { });
        Engine.AddScene("level 1", () => { });
        Engine.AddScene("level 2", () =>
        {
            var g = Make("GameController");
            g.AddComponent<AudioSource>();
            var gc = g.AddComponent<GameController>();
            gc.guiSkin = Skin(6);
            gc.buttonClick = Clip("click");
            gc.clockBG = Tex("clockBG");
            gc.clockFG = Tex("clockFG");
            gc.enemyleftBG = Tex("enemyleftBG");
            gc.pause = Tex("pause");
            gc.gameOver = Tex("gameOver");
            gc.levelclr = Tex("levelclr");
        });
        Engine.AddScene("level 3", () => { });
        Application.LoadLevel(2);
        Engine.Frame();
        Engine.Frame();
    }

    static DrawnItem Shown(string texture) { return Engine.Drawn.FirstOrDefault(d => d.texture == texture); }

    static int Loads(string scene) { return Engine.Log.Count(l => l == "load " + scene); }

    // HUD and pause: health bar, enemies left lowered by "enemykill" (two kills in a frame count two), resume / restart / main menu
    [Fact]
    public void HudCountsKillsAndThePauseMenuWorks()
    {
        Level2();
        // style0 carries the enemies-left count, 8 at the start.
        Assert.Equal("8", Drawn("style0").text);
        float full = Shown("clockFG").rect.width;
        GameController.playerHealth = 50;
        PlayerPrefs.SetInt("enemykill", 1);
        Engine.Frame();
        // Health 50 must give a bar 50/99 of its starting width, to 3 decimal places.
        Assert.Equal(50f / 99f, Shown("clockFG").rect.width / full, 3);
        Assert.Equal("7", Drawn("style0").text);
        Assert.Equal(0, PlayerPrefs.GetInt("enemykill"));
        // Two kills are added to the key within one frame, so the count drops by two, from 7 to 5.
        for (int i = 0; i < 2; i++) PlayerPrefs.SetInt("enemykill", PlayerPrefs.GetInt("enemykill") + 1);
        Engine.Frame();
        Assert.Equal("5", Drawn("style0").text);

        Click("style1");
        Engine.Frame();
        Assert.NotNull(Shown("pause"));
        Assert.Null(Shown("clockFG"));
        Assert.Equal(0f, Time.timeScale);
        Click("style2");
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.NotNull(Shown("clockFG"));
        Click("style1");
        Click("style3");
        Engine.Frame();
        // Pause then Restart reloads the scene. With the first load that makes two loads of level
        // 2, and the new scene counts from 8 again.
        Assert.Equal(2, Loads("level 2"));
        Assert.Equal("8", Drawn("style0").text);
        Click("style1");
        Click("style4");
        // Main menu loads scene 0 and puts timeScale back to 1 after the pause set it to 0.
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1f, Time.timeScale);
    }

    // Game over: restart clicks sound only with "Sound Status" "True"; main menu
    [Fact]
    public void GameOverButtonsAndTheirClickFollowTheSoundSetting()
    {
        Level2();
        PlayerPrefs.SetString("Sound Status", "True");
        GameController.playerHealth = 0;
        Engine.Frame();
        Assert.NotNull(Shown("gameOver"));
        Assert.Null(Shown("clockFG"));
        Assert.Equal(0f, Time.timeScale);
        Click("style3");
        Assert.Contains("sound click", Engine.Log);
        // The restart is the second load of level 2; after the next frame health is back at 100.
        Assert.Equal(2, Loads("level 2"));
        Engine.Frame();
        Assert.Equal(100f, GameController.playerHealth);

        PlayerPrefs.SetString("Sound Status", "False");
        // Clearing the log makes Loads count only the restart below.
        Engine.Log.Clear();
        GameController.playerHealth = 0;
        Engine.Frame();
        Click("style3");
        Assert.Equal(1, Loads("level 2"));
        Assert.DoesNotContain("sound click", Engine.Log);
        Engine.Frame();
        GameController.playerHealth = 0;
        Engine.Frame();
        Click("style4");
        Assert.Equal(0, Application.loadedLevel);
    }

    // Level clear: the count at 0 shows the clear screen, saves "level2" by scene name; Next loads the next
    [Fact]
    public void ClearingTheLevelSavesItAndNextLoadsTheNextScene()
    {
        Level2();
        // Eight kills, one per frame, take the count from 8 to 0, and the clear screen must not
        // show before the last.
        for (int i = 0; i < 8; i++)
        {
            Assert.Null(Shown("levelclr"));
            PlayerPrefs.SetInt("enemykill", 1);
            Engine.Frame();
        }
        // The key is still unset in the frame the clear screen first shows and is saved one frame
        // later.
        Assert.Equal(0, PlayerPrefs.GetInt("level2"));
        Assert.NotNull(Shown("levelclr"));
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("level2"));
        // Only the current scene's key is written.
        Assert.Equal(0, PlayerPrefs.GetInt("level1") + PlayerPrefs.GetInt("level3"));
        Click("style5");
        Assert.Equal("level 3", Application.loadedLevelName);
    }
}
