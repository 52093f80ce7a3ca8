/*
 * Checks the parking levels built by ParkingScene: the countdown timer and its reward-video offer,
 * parking between the two line triggers, crashes with the rewind slider, the pause and scene
 * buttons, and the path, checkpoint, traffic-light, driving-rule and parked-car parts. Triggers
 * and collisions reach the car through SendMessage in ParkingScene.Enter and Crash, and time moves
 * in Host frames and seconds. Most assertions sit on both sides of a time or value threshold.
 * Static state is read directly, such as GameControllerParking.isPause and
 * ControllderTrafficLightsAll.BoolRedLight, and ParkingScene.Build resets the rewind's static
 * before each level.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ParkingTests
{
    [Fact]
    public void LevelStartShowsTheArrowThenItsSoundAndCountsDownToTheRewardVideo()
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build();
        GameControllerParking gc = scene.Controller;
        List<AudioClip> sounds = gc.GetComponent<AudioSource>().oneShots;
        Host.Frame();
        // The timer starts at 61 seconds, and one frame later it reads 60.98, shown as minutes,
        // seconds and hundredths.
        Assert.Equal("01:00:98", scene.Timer.text);
        // The arrow appears between 0.9 and 1.1 seconds, and its sound plays later, between 1.1
        // and 1.6 seconds.
        Host.Seconds(0.9f);
        Assert.False(gc.gobjDirectionalArrow.activeSelf);
        Host.Seconds(0.2f);
        Assert.True(gc.gobjDirectionalArrow.activeSelf);
        Assert.Empty(sounds);
        Host.Seconds(0.5f);
        Assert.Equal(new[] { gc.soundDirectionalArrow }, sounds);
        // The 61-second countdown runs out between 59.6 and 61.6 seconds, and only then is the
        // reward video offered.
        Host.Seconds(58f);
        Assert.False(gc.gobjPanelRewardVideo.activeSelf);
        Host.Seconds(2f);
        Assert.True(gc.gobjPanelRewardVideo.activeSelf);
        Host.Reset();
        gc = ParkingScene.Build().Controller;
        // A timer that is already 0 before the first frame is expected not to offer the video; in
        // the next test, a timer that counts down from 1 does.
        gc.timer = 0f;
        Host.Seconds(1f);
        Assert.False(gc.gobjPanelRewardVideo.activeSelf);
    }

    [Fact]
    public void DecliningTheRewardVideoFailsTheLevel()
    {
        Host.Reset();
        GameControllerParking gc = ParkingScene.Build().Controller;
        gc.timer = 1f;
        Host.Seconds(1.1f);
        Assert.True(gc.gobjPanelRewardVideo.activeSelf);
        // Declining the video fails the level, hides the pause button and sets the Intestritial
        // key to 1.
        gc.RewardVideoNo();
        Host.Frame();
        Assert.False(gc.gobjPanelRewardVideo.activeSelf);
        Assert.True(gc.pnlLevelFail.activeSelf);
        Assert.False(gc.buttonPause.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Intestritial"));
    }

    [Fact]
    public void ParkingInsideBothLinesCompletesTheLevelOnce()
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build();
        GameControllerParking gc = scene.Controller;
        List<AudioClip> sounds = gc.GetComponent<AudioSource>().oneShots;
        MeshRenderer lot = gc.gobjParkingLotDestination.GetComponent<MeshRenderer>();
        // Two seconds allows the arrow sound to play first, so the list of one-shot sounds has a
        // known start.
        Host.Seconds(2f);
        scene.Enter(scene.Parking1);
        scene.Enter(scene.Parking2);
        // Entering both triggers makes the car kinematic at once, plays the handbrake sound, turns
        // the lot blue, hides the pause and rewind buttons and sets the camera distance to 5.
        Host.Frame();
        Assert.True(scene.Car.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(new[] { gc.soundDirectionalArrow, gc.soundHandBrake }, sounds);
        Assert.Same(gc.matBlueParkingLot, lot.material);
        Assert.False(gc.buttonPause.activeSelf || gc.RewindSliderBtn.activeSelf || gc.RewindPlayBtn.activeSelf);
        Assert.Equal(5f, scene.Cam.GetComponent<RCC_Camera>().TPSDistance);
        // The timed steps follow: the completion sound between 1.4 and 1.5 seconds, the green lot
        // by 2 seconds and the panel between 2.9 and 3 seconds, with no sound added after that.
        Host.Seconds(1.4f);
        Assert.Equal(2, sounds.Count);
        Host.Seconds(0.1f);
        Assert.Equal(new[] { gc.soundDirectionalArrow, gc.soundHandBrake, gc.soundLevelComplete }, sounds);
        Host.Seconds(0.5f);
        Assert.Same(gc.matGreenParkingLot, lot.material);
        Host.Seconds(0.9f);
        Assert.False(gc.pnlLevelComplete.activeSelf);
        Host.Seconds(0.1f);
        Assert.True(gc.pnlLevelComplete.activeSelf);
        Assert.Equal(3, sounds.Count);
    }

    [Theory]
    [InlineData(false, 0f, 0.9f, false, true)]
    [InlineData(false, 0f, 1.1f, false, false)]
    [InlineData(false, 0f, 0f, true, false)]
    [InlineData(true, 34f, 0f, false, true)]
    [InlineData(true, 36f, 0f, false, false)]
    [InlineData(true, 24f, 0f, false, false)]
    [InlineData(true, 30f, 1.1f, false, false)]
    public void ParkingNeedsBothLinesASlowCarAndOnAngledBaysTheCubesHeading(bool angled, float yaw, float kmh, bool leave, bool parks)
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build(angled);
        scene.Car.transform.eulerAngles = new Vector3(0f, yaw, 0f);
        scene.Car.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, kmh / 3.6f);
        Host.Frame();
        scene.Enter(scene.Parking1);
        scene.Enter(scene.Parking2);
        if (leave)
        {
            scene.Car.SendMessage("OnTriggerExit", scene.Parking2.GetComponent<Collider>());
        }
        Host.Frame();
        Assert.Equal(parks, scene.Controller.BoolLevelCompleted);
        Assert.Equal(parks, scene.Car.GetComponent<Rigidbody>().isKinematic);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CrashFreezesTheCarAndTheSliderRewindsCarAndCameraOverDrivingTime(bool angled)
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build(angled);
        GameControllerParking gc = scene.Controller;
        Rigidbody body = scene.Car.GetComponent<Rigidbody>();
        scene.Cam.transform.position = new Vector3(0f, 2f, -5f);
        // Driving time is 9 seconds at the origin, then 4 seconds at z 4. The 9 seconds spent
        // paused are left out, and the car then moves to z 8 before the crash.
        Host.Seconds(9f);
        scene.Car.transform.position = new Vector3(0f, 0f, 4f);
        Host.Seconds(4f);
        gc.ButtonPause();
        Host.Seconds(9f);
        gc.ButtonResume();
        scene.Car.transform.position = new Vector3(0f, 0f, 8f);
        scene.Car.transform.eulerAngles = new Vector3(0f, 90f, 0f);
        scene.Cam.transform.position = new Vector3(0f, 2f, 3f);
        scene.Crash(scene.Wall);
        Host.Seconds(0.7f);
        // The explosion appears at the contact point that ParkingScene.Crash gives.
        Assert.Equal(new Vector3(0f, 0f, 9f), GameObject.Find("Explosion(Clone)").transform.position);
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
        // The car is frozen between 0.7 and 0.9 seconds after the crash, when the rewind controls
        // appear and time stops.
        Host.Seconds(0.2f);
        Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
        Assert.True(gc.RewindSliderBtn.activeSelf && gc.RewindPlayBtn.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        // A slider value takes effect on the next frame, so each assertion checks the value set
        // before the last frame: 300 falls in the stretch at z 4, and 100 falls in the first
        // stretch, at the origin with yaw 0 and the camera back at its first position.
        gc.slider.value = 300f;
        Host.Frame();
        gc.slider.value = 100f;
        Assert.Equal(new Vector3(0f, 0f, 4f), scene.Car.transform.position);
        Host.Frame();
        gc.slider.value = 0f;
        Assert.Equal(Vector3.zero, scene.Car.transform.position);
        Assert.Equal(0f, scene.Car.transform.eulerAngles.y, 3);
        Assert.Equal(new Vector3(0f, 2f, -5f), scene.Cam.transform.position);

        Host.Frame();
        // After Play the car stays frozen for more than 1.4 seconds and is released by 1.6
        // seconds, at the rewound position and with time running again.
        gc.RewindPlayClick();
        Assert.False(gc.RewindSliderBtn.activeSelf || gc.RewindPlayBtn.activeSelf);
        Host.Seconds(1.4f);
        Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
        Host.Seconds(0.2f);
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(Vector3.zero, scene.Car.transform.position);
    }

    /// <summary>
    /// Crashes into the wall and checks whether the reward dialog or the rewind slider appears.
    /// When the dialog appears, it accepts the reward, and then it plays the rewind and waits until
    /// the car is released.
    /// </summary>
    static void CrashAndRewind(ParkingScene scene, bool offered)
    {
        scene.Crash(scene.Wall);
        Host.Seconds(1f);
        Assert.Equal(offered, scene.Controller.RewardAdDialogue.activeSelf);
        Assert.Equal(!offered, scene.Controller.RewindSliderBtn.activeSelf);
        if (offered)
        {
            scene.Controller.ButtonRewardVideoYes();
            Assert.False(scene.Controller.RewardAdDialogue.activeSelf);
            Assert.True(scene.Controller.RewindSliderBtn.activeSelf);
        }
        scene.Controller.RewindPlayClick();
        Host.Seconds(1.6f);
    }

    [Fact]
    public void AfterTwoRewindsACrashOffersTheRewardWhoseYesGivesTheRewindsBack()
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build();
        Host.Frame();
        // The first two crashes can be rewound without the reward, the third needs it, and after
        // that one more free rewind comes before the offer returns.
        foreach (bool offered in new[] { false, false, true, false, true })
        {
            CrashAndRewind(scene, offered);
        }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ACrashLeftOnOneKindOfLevelIsGoneWhenTheOtherKindStarts(bool angled)
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build(angled);
        Host.Frame();
        scene.Crash(scene.Wall);
        Host.Seconds(1f);
        // The crash leaves time stopped and the rewind shown, and the other kind of level must
        // start without either.
        scene.Controller.ButtonMainMenu();
        Host.Frame();
        scene = ParkingScene.Build(!angled);
        Host.Seconds(1f);
        Assert.False(scene.Controller.RewindSliderBtn.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void HittingAParkingLineOrParkingWithinTheDelayIsNoCrash()
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build();
        Host.Frame();
        // Hitting a parking line object is not a crash, so no explosion appears.
        scene.Crash(scene.Parking1);
        Host.Seconds(1f);
        Assert.Null(GameObject.Find("Explosion(Clone)"));
        scene.Crash(scene.Wall);
        // Parking right after a wall crash, before the freeze delay ends, keeps the car from being
        // frozen.
        scene.Enter(scene.Parking1);
        scene.Enter(scene.Parking2);
        Host.Seconds(1f);
        Assert.Equal(RigidbodyConstraints.None, scene.Car.GetComponent<Rigidbody>().constraints);
    }

    [Fact]
    public void PauseHoldsTheTimerUntilResume()
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build();
        GameControllerParking gc = scene.Controller;
        Host.Frame();
        gc.ButtonPause();
        Host.Seconds(2f);
        // While paused, the timer keeps its first-frame reading. The single frame after Resume
        // takes it to 60.96, so the paused seconds never count.
        Assert.Equal("01:00:98", scene.Timer.text);
        Assert.True(gc.pnlLevelPause.activeSelf && GameControllerParking.isPause);
        Assert.False(gc.buttonPause.activeSelf);
        gc.ButtonResume();
        Host.Frame();
        Assert.Equal("01:00:96", scene.Timer.text);
        Assert.False(gc.pnlLevelPause.activeSelf || GameControllerParking.isPause);
        Assert.True(gc.buttonPause.activeSelf);
    }

    [Theory]
    [InlineData("Restart", 2, 2, 0f)]
    [InlineData("MainMenu", 2, 0, 1f)]
    [InlineData("Next", 2, 3, 0f)]
    [InlineData("Next", 3, 0, 0f)]
    [InlineData("Next", 0, 0, 0f)]
    public void PausedSceneButtonsLoadTheirScene(string button, int active, int loaded, float timeScale)
    {
        Host.Reset();
        Host.LevelCount = 4;
        SceneManager.LoadScene(active);
        Host.Frame();
        GameControllerParking gc = ParkingScene.Build().Controller;
        Host.Frame();
        gc.ButtonPause();
        // The button handler is picked by name through reflection, with the paused state set
        // first.
        typeof(GameControllerParking).GetMethod("Button" + button).Invoke(gc, null);
        Host.Frame();
        // With four levels, Restart reloads the active scene and Next loads the one after it,
        // turning from 3 back to 0. Starting from scene 0, Next is also expected to load scene 0,
        // and MainMenu loads scene 0 with time set back to 1.
        Assert.Equal(loaded, SceneManager.GetActiveScene().buildIndex);
        // Unity's overloaded == treats the controller as null once the scene change destroys it.
        Assert.True(gc == null);
        Assert.Equal(timeScale, Time.timeScale);
    }

    [Fact]
    public void WaypointsAndCheckpointsLeadTheCarToTheParkingArea()
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build();
        GameControllerParking gc = scene.Controller;
        GameObject[] points = gc.arrayGobjFollowPathParticles = new GameObject[3];
        gc.intTotalFollowPoints = 3;
        CheckpointSystem checkpoints = new GameObject("CheckpointSystem").AddComponent<CheckpointSystem>();
        GameObject[] cp = checkpoints.CP = new GameObject[3];
        checkpoints.ParkingArea = new GameObject("ParkingArea");
        checkpoints.ParkingArea.SetActive(false);
        for (int i = 0; i < 3; i++)
        {
            points[i] = new GameObject("Point" + i);
            points[i].AddComponent<AudioSource>();
            particlePathForParking path = Host.Fill(points[i].AddComponent<particlePathForParking>());
            path.gobjGameCtrlrPrking = gc;
            // Only the first path point and the first checkpoint start active.
            points[i].SetActive(i == 0);
            cp[i] = new GameObject("CP" + i);
            cp[i].AddComponent<ICP>();
            cp[i].SetActive(i == 0);
        }
        Collider car = scene.Car.GetComponent<Collider>();
        for (int i = 0; i < 3; i++)
        {
            Host.Frame();
            // Each point plays one sound and stays until somewhere between 0.25 and 0.35 seconds.
            // The matching checkpoint goes away as soon as it is entered and turns on the next
            // pair, and after the third one it shows the parking area.
            points[i].SendMessage("OnTriggerEnter", car);
            Assert.Single(points[i].GetComponent<AudioSource>().oneShots);
            Host.Seconds(0.25f);
            Assert.True(points[i].activeSelf);
            Host.Seconds(0.1f);
            Assert.False(points[i].activeSelf);
            cp[i].SendMessage("OnTriggerEnter", car);
            Assert.False(cp[i].activeSelf);
            Assert.Equal(i == 2, checkpoints.ParkingArea.activeSelf);
            Assert.True(i == 2 || points[i + 1].activeSelf && cp[i + 1].activeSelf);
        }
    }

    [Fact]
    public void TrafficLightsGiveEachDirectionTwelveSecondsOfRedYellowGreen()
    {
        Host.Reset();
        ControllderTrafficLightsAll lights = Host.Fill(new GameObject("TrafficLights").AddComponent<ControllderTrafficLightsAll>());
        GameObject[] red = { lights.LightRed, lights.LightRedB, lights.LightRedC, lights.LightRedD };
        GameObject[] yellow = { lights.LightYellow, lights.LightYellowB, lights.LightYellowC, lights.LightYellowD };
        GameObject[] green = { lights.LightGreen, lights.LightGreenB, lights.LightGreenC, lights.LightGreenD };
        Animator[] anim = { lights.animRedSignalCollider, lights.animRedSignalColliderB, lights.animRedSignalColliderC, lights.animRedSignalColliderD };
        Host.Seconds(0.5f);
        // Phase p lights colour p % 3 (red, yellow, then green) in direction p / 3 % 4, and each
        // phase lasts 4 seconds. Each direction therefore gets 12 seconds, and phase 12 comes back
        // to direction 0. For example, phase 4 is yellow in direction 1.
        for (int phase = 0; phase < 15; phase++)
        {
            int d = phase / 3 % 4;
            GameObject[] lit = new[] { red, yellow, green }[phase % 3];
            for (int edge = 0; edge < 2; edge++)
            {
                Assert.Equal(lit == red, ControllderTrafficLightsAll.BoolRedLight);
                Assert.Equal(lit == yellow, yellow[d].activeSelf);
                Assert.Equal(lit == green, green[d].activeSelf);
                for (int i = 0; i < 4; i++)
                {
                    // All other directions always show red, and the animator flags follow each red
                    // light.
                    Assert.Equal(i != d || lit == red, red[i].activeSelf);
                    Assert.Equal(red[i].activeSelf, anim[i].GetBool("BoolRedSignalActive"));
                    Assert.Equal(!red[i].activeSelf, anim[i].GetBool("BoolRedSignalFalse"));
                }
                // The checks fall 0.5 and 3.5 seconds into each phase, away from its 4-second
                // edges.
                Host.Seconds(edge == 0 ? 3f : 1f);
            }
        }
    }

    [Fact]
    public void CrossingADoubleLineFailsTheLevel()
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build();
        scene.Car.AddComponent<DrivingRules>();
        Host.Frame();
        // With DrivingRules on the car, entering a DoubleLine trigger fails the level and hides
        // the pause button.
        scene.Enter(ParkingScene.Tagged("DoubleLine"));
        Host.Frame();
        Assert.True(scene.Controller.pnlLevelFail.activeSelf);
        Assert.False(scene.Controller.buttonPause.activeSelf);
    }

    [Fact]
    public void ACompletedLevelStopsTheTimerAndCannotFail()
    {
        Host.Reset();
        ParkingScene scene = ParkingScene.Build();
        GameControllerParking gc = scene.Controller;
        scene.Car.AddComponent<DrivingRules>();
        Host.Frame();
        scene.Enter(scene.Parking1);
        scene.Enter(scene.Parking2);
        Host.Frame();
        string shown = scene.Timer.text;
        // After parking, 62 seconds pass without the timer changing or the video being offered,
        // and a DoubleLine no longer fails the level.
        Host.Seconds(62f);
        Assert.Equal(shown, scene.Timer.text);
        Assert.False(gc.gobjPanelRewardVideo.activeSelf);
        scene.Enter(ParkingScene.Tagged("DoubleLine"));
        Host.Frame();
        Assert.False(gc.pnlLevelFail.activeSelf);
    }

    [Fact]
    public void ParkedCarAlarmPlaysAtMostOnceInSixSecondsAndTheCircleTurns()
    {
        Host.Reset();
        GameObject parked = new GameObject("ParkedCar");
        AudioSource alarm = parked.AddComponent<AudioSource>();
        Host.Fill(parked.AddComponent<ParkingCarIndicatorLightsOnCrash>());
        GameObject circle = new GameObject("ParkingCircle");
        circle.AddComponent<ParkingCircleRotater>();
        Collision player = new Collision(ParkingScene.Tagged("Player"));
        Host.Seconds(1f);
        // The circle turns 60 degrees per second.
        Assert.Equal(60f, circle.transform.eulerAngles.y, 2);
        // Only collisions with a car tagged Player sound the alarm.
        parked.SendMessage("OnCollisionEnter", new Collision(ParkingScene.Tagged("Untagged")));
        Assert.Empty(alarm.oneShots);
        parked.SendMessage("OnCollisionEnter", player);
        Host.Seconds(5.9f);
        // A second hit 5.9 seconds after the first stays silent, and a hit 6.1 seconds after the
        // first plays again.
        parked.SendMessage("OnCollisionEnter", player);
        Assert.Single(alarm.oneShots);
        Host.Seconds(0.2f);
        parked.SendMessage("OnCollisionEnter", player);
        Assert.Equal(2, alarm.oneShots.Count);
    }
}
