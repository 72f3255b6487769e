/*
 * Checks the level clock: the time-over dialog appears between 89.8 s and 91 s after the level
 * starts, and a paused clock is left unchanged by 100 s of frames.
 */
using Xunit;

public class TimerTests
{
    [Fact]
    public void TimeOverShowsItsDialogWhenTheLevelTimeRunsOut()
    {
        gamecntroler game = Play.Level(1);
        Program.Run("wait 89.8");
        Assert.False(game.timeoverdialog.activeSelf);
        Assert.True(game.pausebtn.activeSelf);
        Program.Run("wait 1.2");
        Assert.True(game.timeoverdialog.activeSelf);
        Assert.False(game.pausebtn.activeSelf);
        Assert.False(game.racebtn.activeSelf);
    }

    [Fact]
    public void TheLevelTimeStandsStillWhilePaused()
    {
        timeManager timer = Play.Level(1).timemangerobj.GetComponent<timeManager>();
        Program.Run("btnpause");
        Program.Run("wait 0.1");
        float left = timer.LevelTime;
        Program.Run("wait 100");
        Assert.Equal(left, timer.LevelTime);
        // Only about 0.1 s of frames ran before the pause, so well over 85 s remain.
        Assert.True(left > 85);
    }
}
