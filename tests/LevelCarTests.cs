/*
 * Drives the level scene through LevelHelpers and checks how the car reacts to buttons, triggers
 * and collisions: nitro, resets, ramps, the finish jump, handling triggers, coins, the magnet and
 * the speed-based score. Each test builds its own scene with Play or Start, and both begin with
 * Host.Reset. Contacts reach the car's scripts by SendMessage through Enters and Hits, not by
 * physics. Time moves only through Host.Frame and Host.Seconds, so each assertion pins a moment on
 * that simulated clock.
 */
using FluffyUnderware.Curvy;
using FluffyUnderware.Curvy.Controllers;
using UnityEngine;
using Xunit;
using static LevelHelpers;

public class LevelCarTests
{
    [Fact]
    public void NitroPushesTheCarThenRefills()
    {
        LevelScene scene = Play(1);
        GameMangerScripts gm = scene.Manager;
        // Nitro is pressed twice, one frame apart, and the flames, sound and a z velocity of 20
        // are checked only after the second press.
        gm.NOSbtnPressed();
        Host.Frame();
        gm.NOSbtnPressed();
        Host.Frame();
        Assert.True(gm.carFlames.activeSelf && gm.NitroSound.isPlaying);
        Assert.Equal(new Vector3(0f, 0f, 20f), scene.Car.GetComponent<Rigidbody>().velocity);
        // The boost must be over 6.7 seconds after the press, and the gauge full again 7 seconds
        // later, 13.7 seconds after the press.
        Host.Seconds(6.7f);
        Assert.False(gm.carFlames.activeSelf || gm.NitroSound.isPlaying);
        Host.Seconds(7);
        Assert.Equal(1f, gm.NosImage.fillAmount);
    }

    /// <summary>
    /// Each row gives the reset kind, an optional trigger passed first, and the child of Level40
    /// the car must land on. "Hurdle" arrives as a collision, "button" calls ResetCar, "fall" only
    /// waits a frame, and any other tag is entered as a trigger.
    /// </summary>
    [Theory]
    [InlineData("Hurdle", null, "SpawnPoint")]
    [InlineData("button", null, "SpawnPoint")]
    [InlineData("ResetColl", "JumpClear", "SpawnPoint2")]
    [InlineData("fall", "checkpoint", "1")]
    public void AResetGoesToTheSpawnOrJumpOrCheckpoint(string reset, string passed, string target)
    {
        // Two checkpoints are added to level 40 at z 80 and 120, named "0" and "1". The "fall" row
        // passes the trigger named "1" and expects to respawn at the second one.
        LevelScene scene = Play(40, s => s.Levels[40].GetComponent<LevelData>().Checkpoints = new[]
        {
            LevelScene.Child(s.Levels[40], "0", new Vector3(0f, 0f, 80f)).transform,
            LevelScene.Child(s.Levels[40], "1", new Vector3(0f, 0f, 120f)).transform
        });
        GameObject car = scene.Car;
        if (passed != null) car.Enters(Trigger(passed, "1"));
        // -100 is the reference height. "fall" sets -101, one unit lower, and that alone must
        // cause the respawn on the next frame; every other row keeps -100, so only its own reset
        // moves the car.
        car.transform.position = new Vector3(0f, reset == "fall" ? -101f : -100f, 0f);
        // A nonzero speed is set so the zero-velocity check after the reset shows that the reset
        // cleared it.
        car.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 30f);
        if (reset == "Hurdle")
        {
            // After a hurdle hit the car is still at -100 after 0.25 seconds, so the reset is
            // delayed, and it must have happened by 0.35 seconds.
            car.Hits(Body(reset));
            Host.Seconds(0.25f);
            Assert.Equal(-100f, car.transform.position.y);
            Host.Seconds(0.1f);
        }
        else if (reset == "button") scene.Manager.ResetCar();
        else if (reset == "fall") Host.Frame();
        else car.Enters(Trigger(reset));
        // The expected spot is found by path, e.g. "Level40/1" for the checkpoint at z 120.
        Assert.Equal(GameObject.Find("Level40/" + target).transform.position, car.transform.position);
        Assert.Equal(Vector3.zero, car.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void ARampRidesItsSplineWithTheJumpCameraUntilTheEnd()
    {
        LevelScene scene = Play(40);
        GameObject car = scene.Car;
        car.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 30f);
        // The ramp trigger gets an animationHandler whose spline has P0 and P1 30 units apart on
        // z, with P1 10 higher. With freeze set, the car must finish at P1 within 1.7 seconds.
        Collider ramp = Trigger("animejump");
        animationHandler handler = ramp.gameObject.AddComponent<animationHandler>();
        handler.spineController = new GameObject("Spline").AddComponent<CurvySpline>().transform;
        handler.freeze = true;
        LevelScene.Child(handler.spineController.gameObject, "P0", new Vector3(0f, 0f, 40010f));
        Transform end = LevelScene.Child(handler.spineController.gameObject, "P1", new Vector3(0f, 10f, 40040f)).transform;
        car.Enters(ramp);
        // While the car is on the ramp, the camera hangs from the car's jump camera position and
        // is disabled. Both are undone at the end, when the controller stops and the body is at
        // rest.
        Assert.Equal(car.GetComponent<PlayerTrigger>().CamJumpPos.transform, scene.Camera.transform.parent);
        Assert.False(scene.Camera.enabled);
        Host.Seconds(1.7f);
        Assert.False(car.GetComponent<SplineController>().enabled);
        Assert.Equal(end.position, car.transform.position);
        Assert.Null(scene.Camera.transform.parent);
        Assert.True(scene.Camera.enabled);
        Assert.Equal(Vector3.zero, car.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void AFinishJumpBoostsTheCarFor3Point5Seconds()
    {
        LevelScene scene = Play(40);
        GameMangerScripts gm = scene.Manager;
        Rigidbody body = scene.Car.GetComponent<Rigidbody>();
        // Entering the trigger sets z velocity to 40 and freezes rotation. At 3.4 seconds the
        // constraints are lifted while the nitro effect still runs; by 3.6 seconds the effect and
        // the camera parenting are gone, which brackets the 3.5-second boost.
        scene.Car.Enters(Trigger("finishjump"));
        Assert.Equal(40f, body.velocity.z);
        Assert.Equal(RigidbodyConstraints.FreezeRotation, body.constraints);
        Assert.Equal(scene.Car.GetComponent<PlayerTrigger>().CamJumpPos.transform, scene.Camera.transform.parent);
        Host.Seconds(3.4f);
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
        Assert.True(gm.carFlames.activeSelf && gm.NitroSound.isPlaying);
        Host.Seconds(0.2f);
        Assert.False(gm.carFlames.activeSelf || gm.NitroSound.isPlaying);
        Assert.Null(scene.Camera.transform.parent);
    }

    [Fact]
    public void RampTriggersChangeTheCarsHandling()
    {
        LevelScene scene = Play(40, s => s.Manager.UPxRotation = 600f);
        GameMangerScripts gm = scene.Manager;
        Transform car = scene.Car.transform;
        // Before the XrotateTag trigger, down force leaves pitch at 0. After it, with the car
        // yawed to 90, down force must pitch it 10 degrees and up force must keep the yaw at 90,
        // compared to three decimals.
        gm.DownForceBtn();
        Assert.Equal(0f, car.eulerAngles.x);
        scene.Car.Enters(Trigger("XrotateTag"));
        car.rotation = Quaternion.Euler(0f, 90f, 0f);
        gm.DownForceBtn();
        Assert.Equal(10f, car.eulerAngles.x, 3);
        gm.UpForceBtn();
        Assert.Equal(90f, car.eulerAngles.y, 3);

        // Level 40 starts the car at maxspeed 80. The offnos trigger restores 220 and torque 6000;
        // nitro then plays its sound while the body stays still.
        RCC_CarControllerV3 rcc = scene.Car.GetComponent<RCC_CarControllerV3>();
        Assert.Equal(80f, rcc.maxspeed);
        scene.Car.Enters(Trigger("offnos"));
        Assert.Equal(220f, rcc.maxspeed);
        Assert.Equal(6000f, rcc.engineTorque);
        gm.NOSbtnPressed();
        Host.Frame();
        Assert.True(gm.NitroSound.isPlaying);
        Assert.Equal(Vector3.zero, scene.Car.GetComponent<Rigidbody>().velocity);

        Collider cube = Trigger("DirecccctioonCuuubee");
        cube.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        Vector3 at = car.position;
        // OnTriggerExit is sent by hand, and leaving the cube must lift the car one unit and copy
        // the cube's 90-degree yaw.
        scene.Car.SendMessage("OnTriggerExit", cube);
        Assert.Equal(at + Vector3.up, car.position);
        Assert.Equal(cube.transform.rotation.eulerAngles, car.eulerAngles);
    }

    /// <summary>
    /// Creates a coin through Host.Fill at the given position; callers run a frame before touching
    /// it.
    /// </summary>
    static Coinscounter Coin(Vector3 position)
    {
        Coinscounter coin = Host.Fill(new GameObject("Coin").AddComponent<Coinscounter>());
        coin.transform.position = position;
        return coin;
    }

    [Fact]
    public void ACoinAdds5ToTheTotalScore()
    {
        LevelScene scene = Play(40);
        Coinscounter coin = Coin(Vector3.zero);
        Host.Frame();
        // A BoxCollider added to the car is passed as the collider that enters the coin.
        coin.gameObject.SendMessage("OnTriggerEnter", scene.Car.AddComponent<BoxCollider>());
        Assert.Equal(5, PlayerPrefs.GetInt("TotalScore"));
        Assert.False(coin.gameObject.activeSelf);
        // The coin hides at once, and its animation object is still on at 2.9 seconds and off by
        // 3.1.
        Host.Seconds(2.9f);
        Assert.True(coin.CoinsAnim.activeSelf);
        Host.Seconds(0.2f);
        Assert.False(coin.CoinsAnim.activeSelf);
    }

    [Fact]
    public void AMagnetPullsNearCoinsFor30Seconds()
    {
        LevelScene scene = Play(40);
        Vector3 car = scene.Car.transform.position;
        // Coins 9 and 11 units ahead bracket the pull range: after one second the near coin sits
        // on the car and the far one has not moved.
        Coinscounter near = Coin(car + new Vector3(0f, 0f, 9f)), far = Coin(car + new Vector3(0f, 0f, 11f));
        Host.Frame();
        scene.Car.Enters(Trigger("coinmagnet"));
        Host.Seconds(1);
        Assert.Equal(car, near.transform.position);
        Assert.Equal(car + new Vector3(0f, 0f, 11f), far.transform.position);
        // The second magnet at 20 seconds restarts the 30-second span: it is still on 29.9 seconds
        // after that pickup and off at 30.1, long past 30 seconds from the first.
        Host.Seconds(19);
        scene.Car.Enters(Trigger("coinmagnet"));
        Host.Seconds(29.9f);
        Assert.True(Coinscounter.magnetVal && scene.Car.GetComponent<PlayerTrigger>().CarMagnet.activeSelf);
        Host.Seconds(0.2f);
        Assert.False(Coinscounter.magnetVal || scene.Car.GetComponent<PlayerTrigger>().CarMagnet.activeSelf);
    }

    /// <summary>
    /// After 50 frames the score text depends on z speed: empty at 5, then "8", "10", "16" and "22"
    /// at 9, 15, 30 and 51.
    /// </summary>
    [Theory]
    [InlineData(5f, "")]
    [InlineData(9f, "8")]
    [InlineData(15f, "10")]
    [InlineData(30f, "16")]
    [InlineData(51f, "22")]
    public void TheScoreCountsFasterAtHigherSpeed(float velocity, string score)
    {
        LevelScene scene = Play(40);
        scene.Car.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, velocity);
        Host.Frames(50);
        Assert.Equal(score, scene.Manager.ScoreText.text);
    }
}
