/*
 * Plays a drone strike through whole game frames. A camera looks straight down from 30 units above
 * a scaled tank, a button script swaps it with the default camera, and clicks are given as screen
 * points. The GunScript and GameControllerScript statics show the view state and the kill count.
 */
using UnityEngine;
using Xunit;

public class DroneTests : GameTest
{
    // The drone button opens the drone view; a click on the empty sky drops nothing; a click drops the bomb on a
    // tank, which is counted; the view closes 3 s later
    [Fact]
    public void DroneStrikeTakesOutATank()
    {
        // Overrides the Android platform that GameTest sets for every test.
        Application.platform = RuntimePlatform.WindowsEditor;
        GameObject tank = Make("tank", "Enemy1");
        // Scaled so the box fills the centre of the straight-down view; the click at (10, 10) near
        // the corner is expected to miss it.
        tank.transform.localScale = new Vector3(4, 4, 4);
        tank.AddComponent<BoxCollider>();
        GameObject defaultCam = Make("Main Camera");
        GameObject view = Make("drone cam", null, null, new Vector3(0, 30, 0));
        view.transform.rotation = Quaternion.Euler(90, 0, 0);
        var moving = Make("drone button").AddComponent<DroneMoveing>();
        moving.guiSkin = Skin(18);
        moving.gamePlayCamObj = view;
        moving.gamePlayCam = view.AddComponent<Camera>();
        moving.defaultCam = defaultCam;
        var drone = view.AddComponent<Drone>();
        drone.SDroneMoving = moving;
        drone.droneExplosion = Prefab("bomb");
        view.SetActive(false);
        Engine.Frame();
        Engine.Frame();
        // style17 is the last of the 18 styles in the button's skin.
        Assert.Equal("droneBtn", Drawn("style17").texture);

        Click("style17");
        Assert.True(view.activeSelf && GunScript.isDroneView && GunScript.isDroneActive);
        Assert.False(defaultCam.activeSelf);
        Engine.Frame();
        Assert.Null(Drawn("style17"));
        Assert.True(tank.activeSelf);

        Engine.Click(10, 10);
        // Running past 3 s after the miss shows that a miss leaves the view open and the drone
        // armed.
        Engine.Run(3.1f);
        Assert.True(view.activeSelf && GunScript.isDroneActive);
        Assert.Null(GameObject.Find("bomb(Clone)"));

        Engine.Click(Screen.width / 2, Screen.height / 2);
        Engine.Frame();
        Assert.False(tank.activeSelf);
        Assert.Equal(1, GameControllerScript.tankDestroyedCount);
        Assert.NotNull(GameObject.Find("bomb(Clone)"));
        Assert.False(GunScript.isDroneActive);
        // The drop came one frame earlier, so 2.9 s keeps the view open and 0.2 s more passes the
        // 3 s mark.
        Engine.Run(2.9f);
        Assert.True(view.activeSelf);
        Engine.Run(0.2f);
        Assert.False(view.activeSelf || GunScript.isDroneView);
        Assert.True(defaultCam.activeSelf);
    }
}
