/*
 * Checks what starting a level sets up, the level timer, pause and resume, and the restart, next
 * and menu buttons that leave through the loading panel.
 */
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static LevelHelpers;

public class LevelStartTests
{
    [Fact]
    public void StartShowsTheLevelGoalsAndControls()
    {
        // A Controls value of 1 must switch RCC to steering-wheel steering. Level 10 shows
        // together with 11 while level 9 stays hidden.
        LevelScene scene = Play(10, s => PlayerPrefs.SetInt("Controls", 1));
        GameMangerScripts gm = scene.Manager;
        Assert.True(scene.Levels[10].activeSelf && scene.Levels[11].activeSelf && !scene.Levels[9].activeSelf);
        Assert.Equal(scene.Car.transform, scene.Camera.playerCar);
        Assert.Equal("Goal Three Balls, To Complete The Mission!!", gm.LevelStatusTxt.text);
        Assert.Equal("GOALs REMAINING=3/3", gm.TotalGoalsText.text);
        Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
        Assert.Equal(new[] { "football10_start" }, FirebaseAnalytics.Events);
    }

    /// <summary>
    /// Rows give the level, the AboveLevel38 flag, the single start event and the car's maxspeed.
    /// Level 40 is capped at 80 unless the flag is set, and the next level object is active only
    /// below level 28.
    /// </summary>
    [Theory]
    [InlineData(1, false, "football1_start", 220)]
    [InlineData(29, false, "aeroplane1_start", 220)]
    [InlineData(40, false, "stunt2_start", 80)]
    [InlineData(40, true, "stunt2_start", 220)]
    public void StartLogsTheModeAndSlowsStuntCars(int level, bool above38, string started, float maxspeed)
    {
        LevelScene scene = Start(level, s => s.Manager.AboveLevel38 = above38);
        Assert.Equal(level < 28, scene.Levels[level + 1].activeSelf);
        Assert.Equal(new[] { started }, FirebaseAnalytics.Events);
        Assert.Equal(maxspeed, scene.Car.GetComponent<RCC_CarControllerV3>().maxspeed);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void TheTimerFailsOrOffersMoreTime(int rewards)
    {
        // The 65-second timer must read 01:04 once play begins. After 65 more seconds, a
        // PlaysrvicChecker of 0 fails the level with time running, while 1 shows the time panel
        // and stops time.
        LevelScene scene = Play(1, s =>
        {
            PlayerPrefs.SetInt("PlaysrvicChecker", rewards);
            s.Levels[1].GetComponent<LevelData>().UseTimer = true;
            s.Levels[1].GetComponent<LevelData>().Timer = 65;
        });
        Assert.Equal("01:04", scene.Manager.TimeShow.text);
        Host.Seconds(65);
        Assert.Equal(rewards == 0, scene.FailedPanel.activeSelf);
        Assert.Equal(rewards == 1, scene.Manager.TimePenal.activeSelf);
        Assert.Equal(1 - rewards, Time.timeScale);
    }

    [Fact]
    public void PauseStopsTimeAndSoundAndResumeGivesThemBack()
    {
        LevelScene scene = Play(1);
        scene.Manager.Pausebutton();
        Assert.True(scene.PausedPanel.activeSelf && !scene.PauseBtn.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, AudioListener.volume);
        scene.Manager.ResumeButton();
        Assert.True(!scene.PausedPanel.activeSelf && scene.PauseBtn.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1f, AudioListener.volume);
    }

    /// <summary>
    /// Rows give the button (0 restart, 1 next, 2 menu), the Level stored afterwards, and the build
    /// index active 2 seconds later.
    /// </summary>
    [Theory]
    [InlineData(0, 1, 2)]
    [InlineData(1, 2, 2)]
    [InlineData(2, 1, 1)]
    public void RestartNextAndMenuLoadThroughTheBar(int button, int level, int loaded)
    {
        GameMangerScripts gm = Play(1).Manager;
        if (button == 0) gm.RestartLevel();
        else if (button == 1) gm.NextBtn();
        else gm.LoadScene("MainMenu");
        Host.Frame();
        Assert.True(gm.LoadingPenel.activeSelf);
        Assert.Equal(level, PlayerPrefs.GetInt("Level"));
        Host.Seconds(2);
        // Unity's overloaded equality makes a destroyed component compare equal to null, so this
        // shows the old scene is gone.
        Assert.True(gm == null);
        Assert.Equal(loaded, SceneManager.GetActiveScene().buildIndex);
    }
}
