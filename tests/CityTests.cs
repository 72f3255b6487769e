/*
 * Goes from the menu through the teleporter into the city by typed commands and checks where the
 * SUV lands, the barrier arm's swing over time and the rotator's turning.
 */
using UnityEngine;
using Xunit;

public class CityTests
{
    [Fact]
    public void TeleporterPlacesTheSuvAndLoadsTheCity()
    {
        Play.Fresh(0);
        Program.Run("PlaceSuvAndLoadLevelTwo");
        Transform suv = GameObject.Find("SUV").transform;
        Assert.Equal(1, Engine.loadedScene);
        Assert.Equal(new Vector3(-36.41f, -16, -45.1f), suv.position);
        Assert.Equal(90, suv.rotation.eulerAngles.y);

        Program.Run("PlaceSuvAndLoadLevelSix");
        Assert.Equal(1, Engine.loadedScene);
        // The same transform: the SUV is kept across the scene load rather than built again.
        Assert.Same(suv, GameObject.Find("SUV").transform);
        Assert.Equal(new Vector3(-192.6f, -16, 92.5f), suv.position);
        Assert.Equal(90, suv.rotation.eulerAngles.y);
    }

    [Fact]
    public void BarrierArmGoesUpAndDownAgain()
    {
        Play.Fresh(0);
        Program.Run("PlaceSuvAndLoadLevelOne");
        Transform arm = GameObject.Find("barrierArm").transform;
        Program.Run("wait 2");
        // The ranges bracket the arm's z angle: about 235 after 2 s, near 270 after 4 s, back near
        // 200 at 8 s and rising again at 10 s.
        Assert.InRange(arm.rotation.eulerAngles.z, 233, 237);
        Program.Run("wait 2");
        Assert.InRange(arm.rotation.eulerAngles.z, 268.5f, 270);
        Program.Run("wait 4");
        Assert.InRange(arm.rotation.eulerAngles.z, 200, 202);
        Program.Run("wait 2");
        Assert.InRange(arm.rotation.eulerAngles.z, 230, 237);
    }

    [Fact]
    public void RotatorTurnsWithGameTime()
    {
        Play.Fresh(0);
        Program.Run("PlaceSuvAndLoadLevelOne");
        Transform rotator = GameObject.Find("RotateScript").transform;
        Program.Run("wait 1");
        Assert.Equal(90, rotator.rotation.eulerAngles.z, 2);
        // With timeScale 0, deltaTime is 0, so another second of frames leaves the angle as it
        // was.
        Time.timeScale = 0;
        Program.Run("wait 1");
        Assert.Equal(90, rotator.rotation.eulerAngles.z, 2);
    }
}
