/*
 * Checks how a level ends through the destination trigger, repeated completion and failure calls,
 * and crashes. Each test asserts the panels shown, the score and mode progress stored in
 * PlayerPrefs, and the Firebase Analytics events logged.
 */
using Firebase.Analytics;
using UnityEngine;
using Xunit;
using static LevelHelpers;

public class LevelEndTests
{
    [Fact]
    public void TheDestinationCompletesTheLevelAfterTheSlowMotion()
    {
        // RateusPanel is stored as 2, and this completion must show the rate panel and reset the
        // count to 0.
        LevelScene scene = Play(5, s => PlayerPrefs.SetInt("RateusPanel", 2));
        GameMangerScripts gm = scene.Manager;
        // The destination halves the time scale, and the complete panel appears between 2.9 and
        // 3.1 seconds later.
        scene.Enter(scene.Destination(5));
        Assert.Equal(0.5f, Time.timeScale);
        Host.Seconds(2.9f);
        Assert.False(scene.CompletePanel.activeSelf);
        Host.Seconds(0.2f);
        Assert.True(scene.CompletePanel.activeSelf && gm.LvlCompNexttBtn.activeSelf);
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(6, PlayerPrefs.GetInt("BasketLevels"));
        Assert.True(gm.Rate_Us_Panel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("RateusPanel"));
        Assert.Equal(new[] { "football5_start", "football5_clear_1stattempt", "football5_clear_overall" }, FirebaseAnalytics.Events);
    }

    /// <summary>
    /// Rows give the level, its mode's progress key, the stored value before, the value expected
    /// after, and whether the next button shows. Levels 38 and 48 leave 0 and hide next, and level
    /// 5 with 9 stored keeps 9.
    /// </summary>
    [Theory]
    [InlineData(5, "BasketLevels", 9, 9, true)]
    [InlineData(18, "BasketLevels", 0, 19, true)]
    [InlineData(20, "FootBallLevels", 0, 2, true)]
    [InlineData(30, "PlaneLevels", 0, 3, true)]
    [InlineData(38, "PlaneLevels", 0, 0, false)]
    [InlineData(47, "SimpleStuntsLevel", 0, 10, true)]
    [InlineData(48, "SimpleStuntsLevel", 0, 0, false)]
    public void CompletingOnceUnlocksTheNextInItsMode(int level, string key, int before, int after, bool next)
    {
        LevelScene scene = Start(level, s => PlayerPrefs.SetInt(key, before));
        // Two completions and then a failure must add 1000 only once, unlock only once, and leave
        // the failed panel hidden.
        scene.Manager.LevelCompletecall();
        scene.Manager.LevelCompletecall();
        scene.Manager.LevelFailedcall();
        Assert.False(scene.FailedPanel.activeSelf);
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(after, PlayerPrefs.GetInt(key));
        Assert.Equal(next, scene.Manager.LvlCompNexttBtn.activeSelf);
    }

    [Fact]
    public void CrashingFailsTheLevelOnceAndThenItCannotComplete()
    {
        LevelScene scene = Play(40);
        Collider crash = Trigger("Crashed");
        // Two crashes and a late completion must leave only the failed panel, mute the listener
        // and log a single fail pair.
        scene.Car.Enters(crash);
        scene.Car.Enters(crash);
        scene.Manager.LevelCompletecall();
        Assert.True(scene.FailedPanel.activeSelf && !scene.CompletePanel.activeSelf);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(new[] { "stunt2_start", "stunt2_fail_1stattempt", "stunt2_fail_overall" }, FirebaseAnalytics.Events);
    }
}
