/*
 * Drives the level-selection scene. Selection registers three scenes and builds the Swapimg object
 * with its skin, texture and click clip inside the "levelselection" builder. It then loads that
 * scene by index 2 and runs two frames so the object can start and draw. Each test seeds
 * PlayerPrefs before that load. It then checks the drawn slots, the saved flags and the scenes
 * that clicks and Escape load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
    void Selection()
    {
        // The order of registration gives the indices: mainMenu is 0, "level 1" is 1 and
        // levelselection is 2. LoadLevel(2) and the Escape check both rely on this.
        Engine.AddScene("mainMenu", () => { });
        Engine.AddScene("level 1", () => { });
        Engine.AddScene("levelselection", () =>
        {
            var g = Make("Swapimg");
            g.AddComponent<AudioSource>();
            var s = g.AddComponent<Swapimg>();
            s.CarSelectMenu = Skin(11);
            s.levelselection = Tex("levelselection");
            s.btn_click = Clip("click");
        });
        Application.LoadLevel(2);
        Engine.Frame();
        Engine.Frame();
    }

    // A pick sets its "levelN_On" and loads "level 1"; Escape goes to scene 0
    [Fact]
    public void APickLoadsTheLevelAndEscapeGoesBack()
    {
        PlayerPrefs.SetInt("level1", 1);
        PlayerPrefs.SetInt("level3_On", 1);
        PlayerPrefs.SetString("Sound Status", "True");
        Selection();
        // level3_On was set to 1 before loading and reads back as 0, so opening the selection
        // resets the per-level start flags.
        Assert.Equal(0, PlayerPrefs.GetInt("level3_On"));
        Assert.Contains(Engine.Drawn, d => d.texture == "levelselection");
        Click("style2");
        Assert.Equal(1, PlayerPrefs.GetInt("level2_On"));
        Assert.Equal("level 1", Application.loadedLevelName);
        Assert.Contains("sound click", Engine.Log);
        // The click left the game on "level 1", so the selection is reloaded to test Escape from a
        // fresh scene.
        Application.LoadLevel(2);
        Engine.Frame();
        Engine.Frame();
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.Equal("mainMenu", Application.loadedLevelName);
    }

    // Rule: level 1 always opens, level N+1 only when "levelN" is 1, else a locked box in its slot
    [Fact]
    public void WhichLevelsTheSelectionOpens()
    {
        PlayerPrefs.SetInt("level1", 1);
        PlayerPrefs.SetInt("level3", 1);
        PlayerPrefs.SetInt("level4", 0);
        PlayerPrefs.SetInt("level9", 1);
        Selection();
        // Derived from the seeds: level1 opens 2, level3 opens 4 and level9 opens 10. level4 is 0,
        // so 5 stays locked, and 1 is always open.
        int[] open = { 1, 2, 4, 10 };
        float[] xs = { 0.1f, 0.28f, 0.46f, 0.64f, 0.82f };
        for (int n = 1; n <= 10; n++)
        {
            // Slots lie in two rows of five. For example, n 7 uses xs[1], which is 0.28 of the
            // width, and the lower row at 0.6 of the height.
            float x = Screen.width * xs[(n - 1) % 5], y = Screen.height * (n <= 5 ? 0.3f : 0.6f);
            DrawnItem slot = Engine.Drawn.Single(d => Mathf.Abs(d.rect.x - x) < 1 && Mathf.Abs(d.rect.y - y) < 1);
            // Both the expected and the actual string start with n, so a failure names the slot.
            // Open slots are buttons with style n, and locked ones are boxes with style0.
            Assert.Equal(n + (open.Contains(n) ? " button style" + n : " box style0"), n + " " + slot.kind + " " + slot.style);
        }
    }
}
