/*
 * Opens a level from the menu through Play.Level, presses its buttons by name through Program.Run,
 * and checks the controller's objects, PlayerPrefs and the global time and audio state afterwards.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void SteeringChoiceSwitchesBetweenWheelAndButtons()
    {
        gamecntroler game = Play.Level(1);
        // Each press flips GameManager.instance.setingchose; the test expects the first to turn on
        // the steering wheel, hide the left button and shrink rightbtn to zero scale.
        Program.Run("btnchoseoptn");
        Assert.True(GameManager.instance.setingchose);
        Assert.True(game.rcccnrl.steeringWheelControl);
        Assert.True(game.btntouch.activeSelf);
        Assert.False(game.leftbtn.activeSelf);
        Assert.Equal(Vector3.zero, game.rightbtn.transform.localScale);

        Program.Run("btnchoseoptn");
        Assert.False(GameManager.instance.setingchose);
        Assert.False(game.rcccnrl.steeringWheelControl);
        Assert.True(game.btnsteering.activeSelf);
        Assert.True(game.leftbtn.activeSelf);
        Assert.Equal(0.85f, game.rightbtn.transform.localScale.x);
    }

    [Fact]
    public void GearSliderShowsDriveOrReverse()
    {
        gamecntroler game = Play.Level(1);
        Assert.True(game.imrdrive.activeSelf);
        Assert.False(game.brakebtn.activeSelf);
        Assert.Equal(0.6f, game.racebtn.transform.localScale.x);

        // The slider command sets the level's slider to 1 and runs a frame; the test expects
        // reverse then to show the brake and hide the race button.
        Program.Run("slider 1");
        Assert.True(game.imgreverse.activeSelf);
        Assert.True(game.brakebtn.activeSelf);
        Assert.False(game.racebtn.activeSelf);
        Assert.False(game.imrdrive.activeSelf);
    }

    [Fact]
    public void PauseStopsTimeAndResumeStartsItAgain()
    {
        gamecntroler game = Play.Level(1);
        Program.Run("btnpause");
        Assert.False(game.pausebtn.activeSelf);
        Assert.True(game.Main_player.GetComponent<Rigidbody>().isKinematic);
        Assert.True(AudioListener.pause);
        // One frame after the press, the four check flags are all false and the pause dialog is
        // still hidden; the dialog appears within the 3 frames of wait 0.1, with timeScale at 0.
        Assert.False(game.pausechk || game.timeoverchk || game.levelcompltchk || game.gameoverchk);
        Assert.False(game.pausedialog.activeSelf);
        Program.Run("wait 0.1");
        Assert.True(game.pausedialog.activeSelf);
        Assert.Equal(0, Time.timeScale);

        // The second btnpause comes before resume_game; within 0.5 s (15 frames) the test expects
        // timeScale 1, the flags back on and the pause button shown.
        Program.Run("btnpause");
        Program.Run("resume_game");
        Program.Run("wait 0.5");
        Assert.Equal(1, Time.timeScale);
        Assert.False(game.pausedialog.activeSelf);
        Assert.False(game.Main_player.GetComponent<Rigidbody>().isKinematic);
        Assert.True(game.pausechk && game.timeoverchk && game.levelcompltchk && game.gameoverchk);
        Assert.True(game.pausebtn.activeSelf);
    }

    [Fact]
    public void CameraSwitchesBetweenTwoPositions()
    {
        RCCCarCamera camera = Play.Level(1).rccmaincamera.GetComponent<RCCCarCamera>();
        Program.Run("campositionis");
        // Each press toggles the camera between distance 3, height 16 and the starting distance 7,
        // height 5.
        Assert.Equal(3, camera.distance);
        Assert.Equal(16, camera.height);
        Program.Run("campositionis");
        Assert.Equal(7, camera.distance);
        Assert.Equal(5, camera.height);
    }

    [Fact]
    public void MainMenuLoadsASecondLater()
    {
        gamecntroler game = Play.Level(2);
        Program.Run("btnpause");
        Program.Run("wait 0.1");
        Program.Run("btnmainmenu");
        // btnmainmenu leaves timeScale 1 and audio paused; the scene is still 2 after 27 frames
        // and 0 after 30, so the menu loads a second of frames later.
        Assert.Equal(1, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.False(game.pausebtn.activeSelf);
        Program.Run("wait 0.9");
        Assert.Equal(2, Engine.loadedScene);
        Program.Run("wait 0.1");
        Assert.Equal(0, Engine.loadedScene);
        // levelConditions still holds the 2 saved when level 2 was opened.
        Assert.Equal(2, PlayerPrefs.GetInt("levelConditions"));
    }

    [Fact]
    public void ReplayRestartsTheLevelAndNextLevelStartsTheNext()
    {
        gamecntroler game = Play.Level(1);
        // replay_game reloads scene 2; Load drops the old objects, so Play.Script finds a new
        // controller.
        Program.Run("replay_game");
        Program.Run("wait 0.1");
        gamecntroler replayed = Play.Script<gamecntroler>();
        Assert.NotSame(game, replayed);
        Assert.Equal(new Vector3(-43.32f, 2.78f, 181.899f), replayed.Main_player.transform.position);

        Program.Run("next_level");
        Program.Run("wait 0.1");
        // next_level raises levelConditions from 1 to 2, and the new level places the car
        // elsewhere.
        Assert.Equal(2, PlayerPrefs.GetInt("levelConditions"));
        Assert.Equal(new Vector3(-256.5543f, 2.78f, -23.08f), Play.Script<gamecntroler>().Main_player.transform.position);
    }

    [Fact]
    public void FinishingTheHighestLevelUnlocksTheNext()
    {
        gamecntroler game = Play.Level(1);
        // levelscompletlist is set by hand to mark the level done; Endfuntion then raises Level
        // from 1 to 2 and clears the flag.
        game.levelscompletlist = true;
        Program.Run("Endfuntion");
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.False(game.levelscompletlist);
    }

    [Fact]
    public void FinishingAnOlderLevelUnlocksNothing()
    {
        gamecntroler game = Play.Level(2);
        // Level 3 is already unlocked while level 2 is played, so finishing level 2 leaves Level
        // at 3.
        PlayerPrefs.SetInt("Level", 3);
        game.levelscompletlist = true;
        Program.Run("Endfuntion");
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.False(game.levelscompletlist);
    }
}
