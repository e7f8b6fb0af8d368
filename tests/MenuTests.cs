using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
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
        Engine.AddScene("levelselection", () => Make("Swapimg").AddComponent<Swapimg>());
        Application.LoadLevel(0);
        Engine.Frame();
        Engine.Frame();
    }

    [Fact]
    public void PlayLoadsTheLevelSelection()
    {
        MainMenu();
        Click("style2");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal("levelselection", Application.loadedLevelName);
    }
}
