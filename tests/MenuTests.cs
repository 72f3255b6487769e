/*
 * Starts a fresh game with a given Level unlocked, presses OpenLevel with a level number and
 * checks whether scene 2 loads, what levelConditions becomes and how the level sets up its car,
 * timer and camera.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void OpeningAnUnlockedLevelStartsIt()
    {
        Play.Fresh(3);
        GameManager.instance.setingchose = true;
        Program.Run("OpenLevel 3");
        // Wait 3 is 90 frames, long enough for the delayed load of scene 2.
        Program.Run("wait 3");
        Assert.Equal(2, Engine.loadedScene);
        Assert.Equal(3, PlayerPrefs.GetInt("levelConditions"));

        // The frame after the load runs the level's Start; the car is placed but stays inactive
        // until the next frame.
        Engine.Frame(Program.FrameLength);
        gamecntroler game = Play.Script<gamecntroler>();
        Assert.Contains(game.Main_player, game.Mainplayer);
        Assert.Equal(new Vector3(41.54f, 2.78f, -347.0229f), game.Main_player.transform.position);
        Assert.Equal(90, game.Main_player.transform.rotation.eulerAngles.y);
        Assert.False(game.Main_player.GetComponent<Rigidbody>().isKinematic);
        Assert.True(game.rcccnrl.steeringWheelControl);
        // The timer reads 95 within 1 after that frame.
        Assert.Equal(95, game.timemangerobj.GetComponent<timeManager>().LevelTime, 1);
        Assert.Equal(new Vector3(72.00386f, 2.676f, -333.651f), game.trigringobj.transform.position);
        RCCCarCamera camera = game.rccmaincamera.GetComponent<RCCCarCamera>();
        Assert.Same(game.Main_player.transform, camera.playerCar);
        Assert.Equal(7, camera.distance);
        Assert.Equal(5, camera.height);
        Assert.False(game.Main_player.activeSelf);

        Engine.Frame(Program.FrameLength);
        Assert.True(game.Main_player.activeSelf);
        Assert.True(game.rccmaincamera.activeSelf);
        Assert.True(game.pausebtn.activeSelf);
        Assert.Equal(0.6f, game.racebtn.transform.localScale.x);
    }

    [Fact]
    public void ALockedLevelStaysInTheMenu()
    {
        Play.Fresh(3);
        // Level 3 is unlocked and levelConditions is 2, so opening level 4 keeps the menu and
        // leaves levelConditions at 2.
        PlayerPrefs.SetInt("levelConditions", 2);
        Program.Run("OpenLevel 4");
        Program.Run("wait 4");
        Assert.Equal(0, Engine.loadedScene);
        Assert.Equal(2, PlayerPrefs.GetInt("levelConditions"));
    }

    [Fact]
    public void ANewInstallOpensLevelOne()
    {
        // Fresh(0) saves no Level key, so GetInt gives 0, and level 1 still opens.
        Play.Fresh(0);
        Program.Run("OpenLevel 1");
        Program.Run("wait 3");
        Assert.Equal(2, Engine.loadedScene);
        Assert.Equal(1, PlayerPrefs.GetInt("levelConditions"));
    }
}
