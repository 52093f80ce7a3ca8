/*
 * Checks the menu scene, the privacy dialog, the loading panel and the MainMenu garage by seeding
 * PlayerPrefs, opening the scene through MenuScene and calling the handlers the UI buttons would
 * call. Each test begins with Host.Reset and then sets only the keys it needs. Time moves with
 * Host.Frame and Host.Seconds, so timed behaviour is checked on both sides of its threshold.
 * MenuScene.Reopen checks that a saved choice is still shown on the next start, and Host records
 * quitting, opened addresses, quality level and platform for the assertions.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    [Fact]
    public void TheMenuOpensWithTheSavedState()
    {
        Host.Reset();
        // 2048 MB falls between the theory rows for 1536 MB (level 0) and 2049 MB (level 2), and
        // the quality assertion below expects level 1 for it.
        Host.MemoryMB = 2048;
        // SelectedVehicle 2 with SelectedVehicle2 set to 1 makes car 2 both selected and owned, so
        // the preview shows Car2 with the colour panel and Play instead of Buy.
        foreach (var (key, value) in new[] { ("TotalScore", 5000), ("SelectedVehicle", 2), ("SelectedVehicle2", 1),
            ("BasketLevels", 3), ("FootBallLevels", 2), ("PlaneLevels", 11), ("SimpleStuntsLevel", 6),
            ("Controls", 2), ("blinker", 1) })
        {
            PlayerPrefs.SetInt(key, value);
        }
        MenuManagerScippts m = MenuScene.Open().Menu;

        Assert.Equal("5000", m.TotalScore.text);
        Assert.Equal("Car2(Clone)", m.SpawnObject.name);
        Assert.Equal(m.spawnpostion.position, m.SpawnObject.transform.position);
        Assert.True(m.ColorShow.activeSelf && m.PlayBtn.activeSelf && !m.BuyCarBtn.activeSelf);
        // A saved level count n opens index n and leaves n + 1 locked: BasketLevels 3 opens basket
        // 3 and keeps 4 locked, and football 2 and stunts 6 follow the same pattern.
        Assert.True(m.BasketLevelBtn[3].activeSelf && !m.BasketLevelLock[3].activeSelf && m.BasketLevelLock[4].activeSelf);
        Assert.True(!m.FootBallLevelLock[2].activeSelf && m.FootBallLevelLock[3].activeSelf);
        Assert.True(!m.SimpleStuntsLock[6].activeSelf && m.SimpleStuntsLock[7].activeSelf);
        // The seeded PlaneLevels of 11 is expected to read back as 0, which leaves plane level 2
        // locked.
        Assert.Equal(0, PlayerPrefs.GetInt("PlaneLevels"));
        Assert.True(m.PlaneLevelLock[2].activeSelf);
        // Stunts at 6 opens mode 1, while basket at 3 keeps mode 2 locked; in the mode-lock theory
        // below, basket 4 still falls short and 6 passes.
        Assert.True(!m.Mode1Lock.activeSelf && m.Mode2Lock.activeSelf);
        // Controls 2 maps to tilt, just as the settings test expects tilt to save 2, steer 1 and
        // buttons 0.
        Assert.Equal(Color.green, m.TiltControlButton.GetComponent<Image>().color);
        Assert.Equal(1, Host.QualityLevel);
        Assert.All(m.highlighters, h => Assert.False(h.activeSelf));
    }

    [Theory]
    [InlineData(1536, 0)]
    [InlineData(2049, 2)]
    [InlineData(2561, 5)]
    public void TheQualityLevelFollowsTheDeviceMemory(int memory, int quality)
    {
        Host.Reset();
        Host.MemoryMB = memory;
        MenuScene.Open();
        Assert.Equal(quality, Host.QualityLevel);
    }

    [Fact]
    public void NextAndPreviousCarReplaceThePreviewSaveTheChoiceAndStopAtTheEnds()
    {
        Host.Reset();
        PlayerPrefs.SetInt("SelectedVehicle2", 1);
        // With this setup the forward walk ends at Car2, and car 2 is owned, so only Car1 is shown
        // as unpaid.
        MenuManagerScippts m = MenuScene.Open(3).Menu;
        GameObject first = m.SpawnObject;

        m.NextCar();
        // Unity carries out Destroy at the end of the frame, so the old preview compares as false
        // only after Host.Frame.
        Host.Frame();
        Assert.False(first);
        Assert.Equal("Car1(Clone)", m.SpawnObject.name);
        Assert.Equal(m.spawnpostion.position, m.SpawnObject.transform.position);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedVehicle"));
        // Car1 has no SelectedVehicle1 key, so it is shown at its price with Buy and a locked Play
        // button and without colours.
        Assert.Equal("1000", m.CarPrice.text);
        Assert.True(m.BuyCarBtn.activeSelf && m.PlayLockBtn.activeSelf && !m.PlayBtn.activeSelf && !m.ColorShow.activeSelf);

        m.NextCar();
        GameObject last = m.SpawnObject;
        m.NextCar();
        // At the last car NextCar keeps the same preview object instead of spawning a new one, and
        // PreviousCar does the same at car 0.
        Assert.Same(last, m.SpawnObject);
        Assert.True(m.ColorShow.activeSelf && m.PlayBtn.activeSelf && !m.BuyCarBtn.activeSelf);

        m.PreviousCar();
        m.PreviousCar();
        GameObject zero = m.SpawnObject;
        m.PreviousCar();
        Assert.Same(zero, m.SpawnObject);
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedVehicle"));
        // Car 0 uses its own FirstCarColorShow panel rather than ColorShow and never offers Buy.
        Assert.True(m.FirstCarColorShow.activeSelf && !m.ColorShow.activeSelf && !m.BuyCarBtn.activeSelf);
    }

    [Fact]
    public void TheAutomaticCycleWalksForwardAndBackOneCarEveryThreeSeconds()
    {
        Host.Reset();
        MenuManagerScippts m = MenuScene.Open(3).Menu;
        // CarAutoChange acts only while CarchangeAuto is set, and the test calls it the way a
        // per-frame caller would.
        m.CarchangeAuto = true;
        m.CarAutoChange();
        Host.Seconds(2.9f);
        // After two calls 2.9 seconds apart, only one step has been taken, to Car1; each further
        // three seconds moves one car, turning back at Car2 and at Car0.
        m.CarAutoChange();
        Assert.Equal("Car1(Clone)", m.SpawnObject.name);
        foreach (int car in new[] { 2, 1, 0, 1 })
        {
            Host.Seconds(3f);
            m.CarAutoChange();
            Assert.Equal("Car" + car + "(Clone)", m.SpawnObject.name);
        }
    }

    [Fact]
    public void BuyingACarNeedsItsPriceInScore()
    {
        Host.Reset();
        // Car 3 costs 3000. With 2999 the purchase fails and leaves score and ownership alone,
        // while exactly 3000 buys it and leaves a score of 0.
        PlayerPrefs.SetInt("TotalScore", 2999);
        PlayerPrefs.SetInt("SelectedVehicle", 3);
        PlayerPrefs.SetInt("SelectedVehicle1", 1);
        PlayerPrefs.SetInt("SelectedVehicle2", 1);
        MenuManagerScippts m = MenuScene.Open().Menu;
        // Cars 1 and 2 are already owned and car 3 is not, so the pack offer is still shown.
        Assert.True(m.CarsBuyBtnpack1.activeSelf);

        m.BuyVehicle();
        Assert.Equal("Insufficient Score..!!", m.VehiclePurchasingInfoText.text);
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedVehicle3"));
        Assert.Equal(2999, PlayerPrefs.GetInt("TotalScore"));
        Assert.True(m.BuyCarBtn.activeSelf && m.InsufficeintScorePanel.activeSelf);

        PlayerPrefs.SetInt("TotalScore", 3000);
        m.BuyVehicle();
        Assert.Equal("Car Purchased..!!", m.VehiclePurchasingInfoText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedVehicle3"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal("0", m.TotalScore.text);
        Assert.True(m.ColorShow.activeSelf && !m.BuyCarBtn.activeSelf);
        // The info panel stays up after the purchase message and is expected to close between 1.4
        // and 1.6 seconds later.
        Host.Seconds(1.4f);
        Assert.True(m.InsufficeintScorePanel.activeSelf);
        Host.Seconds(0.2f);
        Assert.False(m.InsufficeintScorePanel.activeSelf);
        // With cars 1 to 3 all owned, the next start no longer shows the pack offer.
        Assert.False(MenuScene.Reopen().Menu.CarsBuyBtnpack1.activeSelf);
    }

    [Fact]
    public void PaintingSetsTheCurrentCarsColourAndTexture()
    {
        Host.Reset();
        PlayerPrefs.SetInt("SelectedVehicle", 1);
        MenuManagerScippts m = MenuScene.Open().Menu;
        Material car = m.carsMaterial[1];

        // A colour choice also puts back the car's default texture, and a texture choice sets the
        // colour to white so the texture shows unchanged.
        m.ChangeCarColor(1);
        Assert.Equal(m.Colors[1], car.color);
        Assert.Same(m.CarDefaultTexture[1], car.mainTexture);
        m.ChangeCarTexture(1);
        Assert.Same(m.Texture[1], car.mainTexture);
        Assert.Equal(Color.white, car.color);
        m.PreviousCar();
        // Car 0 takes its colours and default textures from the separate firstCarColor and
        // FirstCarDefaultTexture arrays, which are applied to carsMaterial[0].
        m.ChangeFirstCarColor(1);
        Assert.Equal(m.firstCarColor[1], m.carsMaterial[0].color);
        Assert.Same(m.FirstCarDefaultTexture[1], m.carsMaterial[0].mainTexture);
    }

    [Fact]
    public void ChoosingALevelStoresItAndPlayLoadsSceneTwoOnceTheBarEmpties()
    {
        Host.Reset();
        MenuManagerScippts m = MenuScene.Open().Menu;
        // LevelValues saves the level before loading starts, and the Level key is checked after
        // the first frame of loading.
        m.LevelValues(7);
        m.LoadScene("GamePlay");
        Host.Frame();
        Assert.Equal(7, PlayerPrefs.GetInt("Level"));
        Assert.True(m.LoadingPenel.activeSelf && Host.ActivityIndicator);
        Assert.True(m.LoadingScreen.fillAmount < 1f);
        // Scene 2 must not be active after 3.2 seconds but must be by 3.4 seconds.
        Host.Seconds(3.2f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Host.Seconds(0.2f);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Theory]
    [InlineData(4, 0, "1st Complete Five Levels Of SimpleStunts Mode")]
    [InlineData(6, 4, "1st Complete Five Levels Of BasketBall/FOOTBALL Mode")]
    [InlineData(6, 6, null)]
    public void ModeLockInfoTellsWhichModeToFinishFirst(int stunts, int basket, string info)
    {
        Host.Reset();
        PlayerPrefs.SetInt("SimpleStuntsLevel", stunts);
        PlayerPrefs.SetInt("BasketLevels", basket);
        MenuManagerScippts m = MenuScene.Open().Menu;
        // The message names the first unmet requirement: stunts at 4 gives the stunts text, stunts
        // at 6 with basket at 4 gives the basket text, and both at 6 hide the panel and leave the
        // text empty.
        m.ModeLockInfo();
        Assert.Equal(info != null, m.modelockinfo_Gobj.activeSelf);
        Assert.Equal(info ?? "", m.modeinfotext.text);
    }

    [Fact]
    public void SettingsButtonsSaveTheirChoiceAndTheNextStartShowsIt()
    {
        Host.Reset();
        MenuManagerScippts m = MenuScene.Open().Menu;
        // Only the chosen control button may be green, the other two must be white, and the saved
        // Controls value must match the choice.
        void Lit(GameObject on, int saved)
        {
            foreach (GameObject b in new[] { m.ButtonControlButton, m.SteerControlButton, m.TiltControlButton })
                Assert.Equal(b == on ? Color.green : Color.white, b.GetComponent<Image>().color);
            Assert.Equal(saved, PlayerPrefs.GetInt("Controls"));
        }
        m.TiltControlsBtn();
        Lit(m.TiltControlButton, 2);
        m.ButtonControlsBtn();
        Lit(m.ButtonControlButton, 0);
        m.SteerControlsBtn();
        Lit(m.SteerControlButton, 1);
        // Each button toggles its setting: the first press turns sound and vibration off and the
        // two keys add up to 2, and the press after Reopen turns both back on with a sum of 0.
        m.SoundButton();
        m.VibrationButton();
        Assert.True(m.SoundOffButton.activeSelf && !m.SoundOnButton.activeSelf && !m.MainMenuSound.activeSelf && m.VibrationOffButton.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("SoundControl") + PlayerPrefs.GetInt("VibrationControl"));

        // A new start must show the steer choice and the muted state saved before it.
        m = MenuScene.Reopen().Menu;
        Lit(m.SteerControlButton, 1);
        Assert.True(m.SoundOffButton.activeSelf && !m.MainMenuSound.activeSelf && m.VibrationOffButton.activeSelf);
        m.SoundButton();
        m.VibrationButton();
        Assert.True(m.SoundOnButton.activeSelf && m.MainMenuSound.activeSelf && m.VibrationOnButton.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundControl") + PlayerPrefs.GetInt("VibrationControl"));
    }

    [Fact]
    public void PanelsExitAndTheBackSound()
    {
        Host.Reset();
        MenuManagerScippts m = MenuScene.Open().Menu;
        m.ActivatePanel(m.ExitPenal);
        Assert.True(m.ExitPenal.activeSelf);
        m.ExitCencl();
        Assert.False(m.ExitPenal.activeSelf);
        m.Exit();
        Assert.True(Host.QuitCalled);
        // ActivatePanel and DeActivatePanel accept any GameObject, here a button.
        m.DeActivatePanel(m.NextBtn);
        Assert.False(m.NextBtn.activeSelf);
        // Disabling the source first shows that BackBnt enables it again before playing.
        m.BackBtnSound.enabled = false;
        m.BackBnt();
        Assert.True(m.BackBtnSound.enabled && m.BackBtnSound.isPlaying);
    }

    [Fact]
    public void ShareButtonsShareOnAndroidAndOpenTheAddressOnIPhone()
    {
        Host.Reset();
        MenuManagerScippts m = MenuScene.Open().Menu;
        // The first pass runs on Host's starting platform and the second after switching to
        // IPhonePlayer.
        for (int i = 0; i < 2; i++)
        {
            m.FBBtn_Click();
            m.g_plusBtn_Click();
            m.TwitterBtn_Click();
            Host.Platform = RuntimePlatform.IPhonePlayer;
        }
        string play = "https://play.google.com/store/apps/details?id=com.example.stuntgame";
        // On the first pass the Facebook and G+ buttons go through SocialNetworks.Shared, and each
        // entry is cut at " http" so only the link is compared.
        Assert.Equal(new[] { play, "https://plus.google.com/share?url=" + play }, SocialNetworks.Shared.Select(x => x.Substring(x.IndexOf(" http") + 1)));
        // The tail of each Twitter address from "&url=" is kept, so the share text does not
        // matter. Twitter includes the store link on the first pass, and on iPhone all three
        // addresses are opened without it.
        Assert.Equal(new[] { "&url=" + play, "http://www.facebook.com/sharer/sharer.php?u=", "https://plus.google.com/share?url=", "&url=" },
            Host.OpenedUrls.Select(u => u.StartsWith("http://twitter.com/share?text=") ? u.Substring(u.IndexOf("&url=")) : u));
    }

    [Theory]
    [InlineData("yesClicked")]
    [InlineData("noClicked")]
    [InlineData("showPrivacyClicked")]
    public void ThePrivacyDialogShowsOnTheFirstStartOnly(string button)
    {
        Host.Reset();
        PrivacyPolicy p = MenuScene.Open().Privacy;
        Assert.True(p.privacyPolicyDialogue.activeSelf);
        // The handlers are called by name through reflection, so each row runs one dialog button.
        typeof(PrivacyPolicy).GetMethod(button).Invoke(p, null);
        Assert.False(p.privacyPolicyDialogue.activeSelf);
        // Only the privacy button opens an address, and it opens exactly one.
        Assert.Equal(button == "showPrivacyClicked", Host.OpenedUrls.SequenceEqual(new[] { "http://studio-games.example/Privacy.html" }));
        Assert.False(MenuScene.Reopen().Privacy.privacyPolicyDialogue.activeSelf);
    }

    [Fact]
    public void TheLoadingPanelFillsItsSliderAndHidesAfterTwoSeconds()
    {
        Host.Reset();
        OFF_LoadingPanel panel = MenuScene.Open().Loading;
        Host.Seconds(1.9f);
        Assert.True(panel.gameObject.activeSelf);
        // By 1.9 seconds the slider has only reached 0.3 to 0.4, and by 2.1 seconds the panel is
        // hidden and its slider is back at 0.
        Assert.InRange(panel.handler.value, 0.3f, 0.4f);
        Host.Seconds(0.2f);
        Assert.False(panel.gameObject.activeSelf);
        Assert.Equal(0f, panel.handler.value);
        // Activating the panel again restarts its two-second timer.
        panel.gameObject.SetActive(true);
        Host.Seconds(2.1f);
        Assert.False(panel.gameObject.activeSelf);
    }

    [Fact]
    public void MainMenuStepsThroughTheCarsWithinZeroToFourteenAndLoadsSceneOneWithTheChoice()
    {
        Host.Reset();
        // timeScale is set to 0 beforehand so the first frame can be seen setting it back to 1.
        Time.timeScale = 0f;
        PlayerPrefs.SetInt("WhichCar", 3);
        // carValue is a private static field, so it keeps its value between tests. Setting it to 0
        // makes the first frame show car 0 and overwrite the seeded WhichCar value of 3 with 0.
        typeof(MainMenu).GetField("carValue", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        MainMenu garage = new GameObject("MainMenu").AddComponent<MainMenu>();
        garage.Cars = new GameObject[15];
        for (int i = 0; i < 15; i++)
        {
            garage.Cars[i] = new GameObject("Car" + i);
            garage.Cars[i].SetActive(false);
        }
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, PlayerPrefs.GetInt("WhichCar"));
        Assert.True(garage.Cars[0].activeSelf);

        // Sixteen steps right stop at car 14, and fifteen steps left stop at car 0, so the two
        // steps right that follow land on car 2.
        for (int i = 0; i < 16; i++) garage.RightGarage();
        Assert.True(garage.Cars[14].activeSelf && !garage.Cars[13].activeSelf);
        for (int i = 0; i < 15; i++) garage.LeftGarage();
        garage.RightGarage();
        garage.RightGarage();
        for (int i = 0; i < 15; i++)
        {
            Assert.Equal(i == 2, garage.Cars[i].activeSelf);
            // Every car that is not shown is expected at height 14.46.
            if (i != 2) Assert.Equal(14.46f, garage.Cars[i].transform.position.y);
        }
        // LoadLevel saves the car that is shown and loads scene 1.
        garage.LoadLevel();
        Host.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("WhichCar"));
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }
}
