/*
 * Exercises GameControllerScript's HUD, pause, clear and game-over screens, and the wave switchers
 * ActiveTank, EnemyTankActivewaypointclear, EnemyActiveScript and SwitchCameraTurret. The
 * constructor registers four scenes whose order fixes their indices, and the controller is built
 * in both "other" (1) and "level 1" (3). Level picks a level through its levelN_On flag and loads
 * a scene. Tests then set the controller's static destroy counters or flags and advance frames to
 * watch the drawn text, textures, time scale and PlayerPrefs change. Waves and Tank build inactive
 * wave objects and tagged enemies for the wave tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    public LevelTests()
    {
        Engine.AddScene("mainMenu", () => { });
        Engine.AddScene("other", Build);
        Engine.AddScene("levelselection", () => { });
        Engine.AddScene("level 1", Build);
    }

    static void Build()
    {
        var gc = Make("GameController").AddComponent<GameControllerScript>();
        gc.guiSkin = Skin(25);
        gc.tank_remain = Tex("tanks");
        gc.slodierremian = Tex("soldiers");
        gc.machine_gun = Tex("guns");
        gc.pause = Tex("pause");
        gc.levelclr1 = Tex("levelclr");
        gc.gameOver1 = Tex("gameOver");
    }

    static void Level(int n, int scene = 3)
    {
        // Exactly one levelN_On is 1. For example, n 3 sets level3_On to 1 and the other nine to
        // 0, so flags left by an earlier Level call cannot pick a second level.
        for (int i = 1; i <= 10; i++) PlayerPrefs.SetInt("level" + i + "_On", i == n ? 1 : 0);
        // Scene 3 is "level 1"; scene 1 builds the same controller under another index.
        Application.LoadLevel(scene);
        // Two frames let the loaded scene's objects start and then draw once.
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>
    /// Joins the text of every item drawn with that style in draw order, as in "4,3,3". It gives an
    /// empty string when nothing with the style is drawn.
    /// </summary>
    static string Texts(string style) { return string.Join(",", Engine.Drawn.Where(d => d.style == style).Select(d => d.text)); }

    static bool Shown(string texture) { return Engine.Drawn.Any(d => d.texture == texture); }

    static GameObject[] Waves(int n)
    {
        var w = new GameObject[n];
        // Waves start inactive so the tests can see which one a script switches on.
        for (int i = 0; i < n; i++) { w[i] = Make("wave" + i); w[i].SetActive(false); }
        return w;
    }

    static GameObject Tank(GameObject wave, bool on = true)
    {
        // The wave's active state is set first. The tank is then created as its child, tagged
        // "Enemy1", with a MeshCollider.
        wave.SetActive(on);
        var t = Make("tank", "Enemy1", wave);
        t.AddComponent<MeshCollider>();
        return t;
    }

    // The picked level's targets: tanks, soldiers, machine guns still to destroy
    [Fact]
    public void HudShowsWhatIsLeftToDestroy()
    {
        Level(9);
        // Level 9's targets are 4 tanks, 3 soldiers and 3 machine guns.
        Assert.Equal("4,3,3", Texts("style19"));
        Assert.True(Shown("tanks") && Shown("soldiers") && Shown("guns"));
        GameControllerScript.tankDestroyedCount = 1;
        GameControllerScript.oilTankerDestroyedCount = 2;
        GameControllerScript.machineGunDestroyedCount = 3;
        Engine.Frame();
        // Soldiers follow oilTankerDestroyedCount: 4-1=3, 3-2=1 and 3-3=0.
        Assert.Equal("3,1,0", Texts("style19"));
    }

    // Pause stops time; resume, level selection and main menu from the pause menu
    [Fact]
    public void PauseMenuResumesOrLeaves()
    {
        Level(1);
        // style16 is the pause button. style12 resumes, style13 goes to level selection and
        // style14 goes to the main menu.
        Click("style16");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("pause"));
        Click("style12");
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        // The HUD is drawn again after resuming, with level 1's 4 tanks still to go.
        Assert.Equal("4,0,0", Texts("style19"));
        Click("style16");
        Click("style13");
        Assert.Equal("levelselection", Application.loadedLevelName);
        Level(1);
        Click("style16");
        Click("style14");
        Assert.Equal("mainMenu", Application.loadedLevelName);
        // Leaving through the main menu restores the time scale that the pause set to 0.
        Assert.Equal(1f, Time.timeScale);
    }

    // Targets met: level saved, clear screen with the counts, leaderboard, Next sets the next targets
    [Fact]
    public void LevelClearSavesAndNextGoesOn()
    {
        Level(1);
        // Level 1 needs only its 4 tanks; the extra guns and oil tanker still appear on the clear
        // screen.
        GameControllerScript.tankDestroyedCount = 4;
        GameControllerScript.machineGunDestroyedCount = 2;
        GameControllerScript.oilTankerDestroyedCount = 1;
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("level1"));
        Assert.Equal(1, PlayerPrefs.GetInt("level1_clr"));
        Assert.Equal(1, PlayerPrefs.GetInt("Leaderbaord_add"));
        Assert.True(Shown("levelclr"));
        // The clear screen shows the 4 tanks in its first field, the 2 machine guns in its second
        // and the oil tanker in its fifth.
        Assert.Equal("4,2,0,0,1", Texts("style6"));
        Assert.Equal(0f, Time.timeScale);
        // style24 asks for the leaderboard through show_leaders. style18 is Next and raises
        // level2_act.
        Click("style24");
        Assert.Equal(1, PlayerPrefs.GetInt("show_leaders"));
        Click("style18");
        Assert.Equal(1, PlayerPrefs.GetInt("level2_act"));
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        // After Next, the HUD shows level 2's target of 5 tanks.
        Assert.Equal("5,0,0", Texts("style19"));
    }

    // Player destroyed: game-over screen, then level selection or main menu
    [Fact]
    public void GameOverScreenLeadsOut()
    {
        Level(1);
        EnemyBulletCollision.isPlayerDestroyed = true;
        Engine.Frame();
        Assert.True(Shown("gameOver"));
        // No HUD text is drawn while the game-over screen is up.
        Assert.Equal("", Texts("style19"));
        Assert.Equal(0f, Time.timeScale);
        Click("style13");
        Assert.Equal("levelselection", Application.loadedLevelName);
        Level(1);
        EnemyBulletCollision.isPlayerDestroyed = true;
        Engine.Frame();
        Click("style14");
        Assert.Equal("mainMenu", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
    }

    // Level 1 starts wave 0; Next after the clear switches wave 0 off and wave 1 on
    [Fact]
    public void ActiveTankSwitchesOnTheNamedWave()
    {
        Level(1);
        // Ten waves, one per level; level 1 selects wave 0.
        var w = Waves(10);
        Make("Waves").AddComponent<ActiveTank>().tankArray = w;
        Engine.Frame();
        Assert.True(w[0].activeSelf);
        // 4 tanks clear level 1, and the clear screen's Next then moves ActiveTank from wave 0 to
        // wave 1.
        GameControllerScript.tankDestroyedCount = 4;
        Engine.Frame();
        Click("style18");
        Engine.Frame();
        Assert.False(w[0].activeSelf);
        Assert.True(w[1].activeSelf);
    }

    // A cleared wave opens "Get ready for Level 2"; Continue goes on; the last wave ends with Restart
    [Fact]
    public void WaveBoxesBetweenWavesAndAtTheEnd()
    {
        // The flag is set directly because this test loads no scene.
        PlayerPrefs.SetInt("level1_On", 1);
        var w = Waves(6);
        var tank = Tank(w[0]);
        var next = Tank(w[1], false);
        var s = Make("Waves").AddComponent<EnemyTankActivewaypointclear>();
        s.tankArray = w;
        // tankActive[i] false marks wave i as already switched on; wave 0 is already on through
        // Tank.
        s.tankActive = new[] { false, true, true, true, true, true };
        s.guiSkin = Skin(9);
        Engine.Frame();
        // Destroying the only tank in wave 0 empties that wave, and two frames let the script see
        // it cleared.
        Object.Destroy(tank);
        Engine.Frame();
        Engine.Frame();
        Assert.True(w[1].activeSelf);
        Assert.True(GameControllerScript.isPause);
        Assert.NotNull(Drawn("Get ready for Level 2"));
        Click("style3");
        Assert.False(GameControllerScript.isPause);
        Object.Destroy(next);
        Engine.Frame();
        Engine.Frame();
        // After wave 1 is cleared, the last wave (index 5) is active and the final box is drawn.
        // Its style3 button loads scene 2 rather than continuing.
        Assert.True(w[5].activeSelf);
        Assert.NotNull(Drawn("All Levels Clear"));
        Click("style3");
        Assert.Equal(2, Application.loadedLevel);
    }

    // EnemyActiveScript switches the next wave on 10 s after a clear, SwitchCameraTurret at once
    [Fact]
    public void NextWaveTenSecondsLaterOrAtOnce()
    {
        // Separate wave sets let each script's switch be seen alone: set a belongs to
        // EnemyActiveScript and set b to SwitchCameraTurret.
        GameObject[] a = Waves(6), b = Waves(5);
        var ta = Tank(a[0]);
        var tb = Tank(b[0]);
        var e = Make("EnemyActive").AddComponent<EnemyActiveScript>();
        e.tankArray = a;
        e.tankActive = new[] { false, true, true, true, true, true };
        var s = Make("SwitchCamera").AddComponent<SwitchCameraTurret>();
        s.tankArray = b;
        s.tankActive = new[] { false, true, true, true, true };
        Engine.Frame();
        // Nothing switches while each wave 0 still holds its tank.
        Assert.False(a[1].activeSelf || b[1].activeSelf);
        Object.Destroy(ta);
        Object.Destroy(tb);
        Engine.Frame();
        Engine.Frame();
        Assert.True(b[1].activeSelf);
        // 9.8 s after the clear, a[1] is still off; 0.3 s more passes the 10 s delay.
        Engine.Run(9.8f);
        Assert.False(a[1].activeSelf);
        Engine.Run(0.3f);
        Assert.True(a[1].activeSelf);
    }

    // Rule: each level's own targets clear it (level 3 tanks and machine guns, level 5 tanks and soldiers), only in scene 3
    [Fact]
    public void TargetsClearTheirLevelOnlyInSceneThree()
    {
        // Scene 1 builds the same controller, but the clear is not saved there, so level1 stays 0.
        Level(1, 1);
        GameControllerScript.tankDestroyedCount = 4;
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("level1"));
        Level(3);
        GameControllerScript.tankDestroyedCount = 5;
        // The 9 oil tankers do not matter for level 3; having only 3 of its 4 machine guns still
        // blocks the clear.
        GameControllerScript.oilTankerDestroyedCount = 9;
        GameControllerScript.machineGunDestroyedCount = 3;
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("level3"));
        GameControllerScript.machineGunDestroyedCount = 4;
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("level3"));
        Level(5);
        GameControllerScript.tankDestroyedCount = 3;
        GameControllerScript.oilTankerDestroyedCount = 3;
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("level5"));
        // For level 5, the 3 tanks are met and soldiers reach 4, so level5 and level5_clr are
        // saved.
        GameControllerScript.oilTankerDestroyedCount = 4;
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("level5"));
        Assert.Equal(1, PlayerPrefs.GetInt("level5_clr"));
    }

    // Rule: levelN_On picks wave N-1, level2_act with levelN_clr moves wave N-1 to N, flags cleared, nothing while paused
    [Fact]
    public void WaveFlagsPickAndAdvanceTheWave()
    {
        var w = Waves(10);
        Make("Waves").AddComponent<ActiveTank>().tankArray = w;
        // While paused, 0.1 s of frames switch no wave on, even with level4_On set.
        GameControllerScript.isPause = true;
        PlayerPrefs.SetInt("level4_On", 1);
        Engine.Run(0.1f);
        Assert.DoesNotContain(w, g => g.activeSelf);
        GameControllerScript.isPause = false;
        Engine.Frame();
        // level4_On picks wave 3 and is reset to 0 once used.
        Assert.Equal(new[] { w[3] }, w.Where(g => g.activeSelf));
        Assert.Equal(0, PlayerPrefs.GetInt("level4_On"));
        PlayerPrefs.SetInt("level2_act", 1);
        // level2_act alone does not advance the wave; the current level's level4_clr is needed
        // too.
        Engine.Frame();
        Assert.True(w[3].activeSelf);
        PlayerPrefs.SetInt("level4_clr", 1);
        Engine.Frame();
        // With both flags set, wave 3 goes off, wave 4 comes on, and both flags return to 0.
        Assert.Equal(new[] { w[4] }, w.Where(g => g.activeSelf));
        Assert.Equal(0, PlayerPrefs.GetInt("level2_act") + PlayerPrefs.GetInt("level4_clr"));
    }

    // Rule: on game over the game's XP is added to "XPPoint" once and shown as XP earned
    [Fact]
    public void GameOverAddsTheXpOnce()
    {
        PlayerPrefs.SetInt("XPPoint", 10);
        Level(1);
        // The several frames inside Run(0.1f) add the 7 XP only once: 10 + 7 = 17, which style7
        // shows.
        GameControllerScript.xpPoint = 7;
        EnemyBulletCollision.isPlayerDestroyed = true;
        Engine.Run(0.1f);
        Assert.Equal(17, PlayerPrefs.GetInt("XPPoint"));
        Assert.Equal("17", Texts("style7"));
    }
}
