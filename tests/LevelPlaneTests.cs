/*
 * Checks the plane levels: the plane carrying the car along its path until it stops and the level
 * fails, which levels start the plane flying, a second plane and an AI plane following their
 * paths, and the PlayerJump and NextCall triggers.
 */
using Firebase.Analytics;
using UnityEngine;
using Xunit;
using static LevelHelpers;

public class LevelPlaneTests
{
    [Fact]
    public void ThePlaneFliesHoldsAndFailsAtItsPathEnd()
    {
        // At speed 600 the plane passes z 500 by 5.7 seconds. At 4.5 seconds the car is already
        // parented to it, while it still sits at the origin.
        LevelScene scene = Start(30, s => s.Plane.movingSpeed = 600f);
        Host.Seconds(4.5f);
        Assert.Equal(scene.Plane.FlyingPlane.transform, scene.Car.transform.parent);
        Assert.Equal(Vector3.zero, scene.Plane.transform.position);
        Host.Seconds(1.2f);
        // The trigger tagged "123" stops the plane. It holds its position for 4.9 seconds, and the
        // failed panel appears between 6.9 and 7.5 seconds after the trigger.
        scene.Plane.gameObject.Enters(Trigger("123"));
        Vector3 held = scene.Plane.transform.position;
        Assert.True(held.z > 500f);
        Host.Seconds(4.9f);
        Assert.Equal(held, scene.Plane.transform.position);
        Host.Seconds(2);
        Assert.False(scene.FailedPanel.activeSelf);
        Host.Seconds(0.6f);
        Assert.True(scene.FailedPanel.activeSelf);
        Assert.Contains("aeroplane2_fail_overall", FirebaseAnalytics.Events);
    }

    /// <summary>
    /// Levels 29, 31 and 38 start the plane flying and 33 does not. Only 29 enables Level10Ramp,
    /// and only 31 enables Level21Back and Level21Ground.
    /// </summary>
    [Theory]
    [InlineData(29, true)]
    [InlineData(31, true)]
    [InlineData(33, false)]
    [InlineData(38, true)]
    public void ThePlaneFliesOnTheLevelsThatNameIt(int level, bool flies)
    {
        GameMangerScripts gm = Play(level).Manager;
        Assert.Equal(flies, gm.PlaneScriptt.PlaneMoveForward);
        Assert.Equal(level == 29, gm.Level10Ramp.enabled);
        Assert.Equal(level == 31, gm.Level21Back.enabled && gm.Level21Ground.enabled);
    }

    [Fact]
    public void TheSecondPlaneAndTheAIPlaneFlyTheirPaths()
    {
        LevelScene scene = Play(33);
        PlaneScript2 plane = new GameObject("Plane2").AddComponent<PlaneScript2>();
        plane.gameObject.AddComponent<AudioSource>();
        plane.PathGroup = scene.Plane.PathGroup;
        plane.movingSpeed = 2000f;
        AIPlneScript ai = new GameObject("AIPlane").AddComponent<AIPlneScript>();
        ai.speed = 60f;
        ai.Target1 = new Transform[8];
        GameObject path = new GameObject("AIPath");
        // Eight waypoints 10 units apart on z alternate between heights 0 and 1. At speed 60 the
        // AI plane must reach the last one, 70 units on, within 1.5 seconds.
        for (int i = 0; i < 8; i++) ai.Target1[i] = LevelScene.Child(path, "T" + i, new Vector3(0f, i % 2, i * 10f)).transform;
        Host.Frame();
        // Flying is switched on only after a frame has run. At speed 2000 on the shared path, the
        // failed panel must show within 1.5 seconds.
        plane.PlaneMoveForward = true;
        Host.Seconds(1.5f);
        Assert.True(scene.FailedPanel.activeSelf);
        Assert.Equal(ai.Target1[7].position, ai.transform.position);
    }

    [Fact]
    public void PlayerJumpPutsTheCarOnThePlaneOnlyTheFirstTime()
    {
        LevelScene scene = Play(29);
        // The time scale is set to 0.5 so that PlayerJump's reset to 1 can be seen.
        Time.timeScale = 0.5f;
        scene.Car.Enters(Trigger("PlayerJump"));
        Assert.Equal(scene.Plane.FlyingPlane.transform, scene.Car.transform.parent);
        Assert.True(scene.Plane.Child);
        Assert.Equal(1f, Time.timeScale);
        // After UnchiledPlayer, a second PlayerJump must not parent the car again.
        scene.Car.Enters(Trigger("UnchiledPlayer"));
        scene.Car.Enters(Trigger("PlayerJump"));
        Assert.Null(scene.Car.transform.parent);
    }

    [Fact]
    public void NextCallAfterTheClearRespawnsTheCarInTheSameScene()
    {
        LevelScene scene = Play(30);
        Collider next = Trigger("NextCall");
        scene.Car.transform.position = Vector3.up;
        // Before the clear, NextCall only unparents the car and leaves it in place. After the
        // clear it moves the car to level 30's spawn, clears LevelClear, sets both once-flags and
        // restores this level's status text.
        scene.Car.Enters(next);
        Host.Seconds(0.2f);
        Assert.Null(scene.Car.transform.parent);
        Assert.Equal(Vector3.up, scene.Car.transform.position);
        scene.Enter(scene.Destination(30));
        Host.Seconds(3.1f);
        Assert.True(scene.CompletePanel.activeSelf);
        scene.Car.Enters(next);
        Host.Seconds(0.2f);
        Assert.Equal(scene.Levels[30].GetComponent<LevelData>().SpawnPoint.position, scene.Car.transform.position);
        Assert.False(scene.Car.GetComponent<PlayerTrigger>().LevelClear);
        Assert.True(scene.Manager.LevelCompleteCallOnce && scene.Manager.LevelFailedCallOnce);
        Assert.Equal("Jump And Catch The Another Plane Before,It's Go Out Of Range!!", scene.Manager.LevelStatusTxt.text);
    }
}
