using UnityEngine;
using Xunit;
using static LevelHelpers;

public class LevelAdTests
{
    [Theory]
    [InlineData(false, 1)]
    [InlineData(false, 2)]
    [InlineData(true, 1)]
    [InlineData(true, 2)]
    public void ARewardGivesTimeOrHitsOnceAndCancelFails(bool hits, int answer)
    {
        LevelScene scene = Play(26, s =>
        {
            PlayerPrefs.SetInt("PlaysrvicChecker", 1);
            s.Levels[26].GetComponent<LevelData>().UseTimer = !hits;
            s.Levels[26].GetComponent<LevelData>().Timer = 1;
        });
        GameMangerScripts gm = scene.Manager;
        GameObject panel = hits ? gm.HitsPenal : gm.TimePenal;
        gm.TotalGoalsLeft = 1;
        if (hits) scene.Car.Hits(Body("OtherBallTag"));
        Host.Seconds(1);
        Assert.True(panel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        if (hits) gm.GetHits();
        else gm.GetTime();
        PlayerPrefs.SetInt("RewardWacthed", answer);
        Host.Frame();
        Assert.False(panel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(answer == 2, scene.FailedPanel.activeSelf);
        if (answer == 2) return;
        Assert.Equal(hits ? 2f : 30f, hits ? gm.TotalGoalsLeft : gm.timer, 0);
        gm.TotalGoalsLeft = 1;
        if (hits) scene.Car.Hits(Body("OtherBallTag"));
        Host.Seconds(31);
        Assert.True(scene.FailedPanel.activeSelf && !panel.activeSelf);
    }

    [Fact]
    public void RateUsOpensTheStorePage()
    {
        LevelScene scene = Play(5, s => PlayerPrefs.SetInt("RateusPanel", 2));
        GameMangerScripts gm = scene.Manager;
        AdsCallerManager ads = Object.FindObjectOfType<AdsCallerManager>();
        gm.LevelCompletecall();
        Assert.True(gm.Rate_Us_Panel.activeSelf);
        Host.Reachability = NetworkReachability.NotReachable;
        gm.Rate_us_click();
        Assert.Empty(Host.OpenedUrls);
        Host.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        gm.Rate_us_click();
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.stuntcar" }, Host.OpenedUrls);
        Assert.Equal(5, PlayerPrefs.GetInt("RateusPanel"));
        gm.Later_Rate();
        Assert.False(ads.showing);
        gm.Rate_Us_Panel.SetActive(false);
        gm.Later_Rate();
        Assert.True(ads.showing && Object.FindObjectOfType<RectangleBannerAd_aa>().showing);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheBannerShowsOnPauseAndLevelEnd(bool complete)
    {
        GameMangerScripts gm = Play(5, s => PlayerPrefs.SetInt("PlaysrvicChecker", 1)).Manager;
        AdsCallerManager ads = Object.FindObjectOfType<AdsCallerManager>();
        Assert.False(ads.showing);
        gm.Pausebutton();
        Assert.True(ads.showing);
        gm.ResumeButton();
        Assert.False(ads.showing);
        if (complete) gm.LevelCompletecall();
        else gm.LevelFailedcall();
        Assert.True(ads.showing);
    }

    [Fact]
    public void ThePackButtonsReachTheStoreAndOwnedPacksAreHidden()
    {
        GameMangerScripts gm = Start(1, s =>
        {
            for (int i = 1; i <= 5; i++) PlayerPrefs.SetInt("SelectedVehicle" + i, 1);
            Host.Fill(new GameObject("INAPP").AddComponent<INAPP>());
        }).Manager;
        Assert.True(!gm.unlockallcarsbtn1.activeSelf && !gm.unlockallcarsbtn2.activeSelf && gm.unlockallcarsbtn3.activeSelf);
        Host.Logs.Clear();
        gm.BuyUnlockAllcarClick_Pack1();
        gm.BuyUnlockAllcarClick_Pack2();
        gm.BuyUnlockAllcarClick_Pack3();
        Assert.Equal(3, Host.Logs.Count);
        Assert.Contains("'" + INAPP.unlockAllCars1 + "', PurchaseFailureReason: PaymentDeclined", Host.Logs[0]);
        Assert.Contains("'" + INAPP.unlockAllCars2 + "'", Host.Logs[1]);
        Assert.Contains("'" + INAPP.unlockAllCars3 + "'", Host.Logs[2]);
    }
}
