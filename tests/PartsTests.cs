/*
 * Covers smaller components with one test each: takeScreenShot, AerodynamicResistance together
 * with AntiRollBar, and ToggleObjectTrigger. Each test builds objects with Make, runs frames and
 * checks the log, PlayerPrefs, physics values or a renderer flag.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PartsTests : GameTest
{
    [Fact]
    public void GSavesNumberedScreenshots()
    {
        Make("Camera").AddComponent<takeScreenShot>();
        // G is pressed twice with a spare frame in between. PlayerPrefs "number" numbers the files
        // 0 and 1 and ends at 2.
        Engine.Press(KeyCode.G);
        Engine.Frame();
        Engine.Frame();
        Engine.Press(KeyCode.G);
        Engine.Frame();
        string[] files = { "ScreenShot-1280X720-0.png", "ScreenShot-1280X720-1.png" };
        Assert.Equal(files.Select(f => "screenshot " + f), Engine.Log.Where(l => l.StartsWith("screenshot")));
        Assert.Equal(2, PlayerPrefs.GetInt("number"));
        Assert.True(files.All(File.Exists));
        // The screenshots are real files, so they are deleted after the check.
        foreach (string f in files) File.Delete(f);
    }

    // Drag acts along the body's own axes; the anti-roll bar pushes the wheels apart by compression
    [Fact]
    public void DragSlowsTheCarAndTheBarBalancesItsWheels()
    {
        var car = Make("Car");
        // Turned 90° about y, the world x velocity lies along the car's forward axis, so the drag
        // must act along the body's local axes.
        car.transform.Rotate(0, 90, 0);
        var body = car.AddComponent<Rigidbody>();
        body.useGravity = false;
        body.velocity = new Vector3(10, 0, 0);
        car.AddComponent<AerodynamicResistance>();
        var left = Make("WheelL").AddComponent<Wheel>();
        var right = Make("WheelR").AddComponent<Wheel>();
        left.compression = 0.3f;
        right.compression = 0.1f;
        var bar = car.AddComponent<AntiRollBar>();
        bar.wheel1 = left;
        bar.wheel2 = right;
        Engine.Frame();
        // One frame of drag takes the speed from 10 to 8 along world x and adds no sideways z.
        Assert.Equal(8f, body.velocity.x, 3);
        Assert.Equal(0f, body.velocity.z, 3);
        // Compressions 0.3 and 0.1 differ by 0.2. The more compressed left wheel gets +2000 and
        // the right wheel -2000.
        Assert.Equal(2000f, left.suspensionForceInput, 0);
        Assert.Equal(-2000f, right.suspensionForceInput, 0);
    }

    [Fact]
    public void TheRendererShowsWhileSomethingIsInsideTheTrigger()
    {
        var zone = Make("Zone");
        // Scale 2 makes the trigger span -1..1, so the ball at x 5 starts outside it.
        zone.transform.localScale = new Vector3(2, 2, 2);
        var look = zone.AddComponent<Renderer>();
        zone.AddComponent<BoxCollider>().isTrigger = true;
        zone.AddComponent<ToggleObjectTrigger>();
        var ball = Make("Ball", position: new Vector3(5, 0, 0));
        ball.AddComponent<BoxCollider>();
        // The ball's Rigidbody lets trigger events fire, and turning off gravity keeps it where it
        // is put.
        ball.AddComponent<Rigidbody>().useGravity = false;
        Engine.Frame();
        Assert.False(look.enabled);
        ball.transform.position = Vector3.zero;
        Engine.Frame();
        Assert.True(look.enabled);
        ball.transform.position = new Vector3(5, 0, 0);
        Engine.Frame();
        Assert.False(look.enabled);
    }
}
