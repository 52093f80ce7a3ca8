using UnityEngine;
using Xunit;
using static BehaviourTest;

public class BehaviourCameraTests
{
    LevelScene scene;

    void Check(ChangeCamAng point, bool on)
    {
        Assert.Equal(new[] { on, !on, on }, new[] { scene.Camera.transform.parent == point._actioncam, scene.Camera.enabled, point.ActionCam.activeSelf });
        Assert.Equal(on ? 0.5f : 1f, Time.timeScale);
    }

    [Fact]
    public void ActionCameraHoldsTheCameraFourGameSecondsOrTillResetCar()
    {
        Host.Reset();
        scene = LevelScene.Build();
        ChangeCamAng[] points = { Host.Fill(Add<ChangeCamAng>()), Host.Fill(Add<ChangeCamAng>()) };
        points[0]._actioncam.position = new Vector3(5f, 8f, 2f);
        Host.Frames(2);
        Enter(points[0], "Player");
        Check(points[0], true);
        Assert.Equal(new Vector3(5f, 8f, 2f), scene.Camera.transform.position);
        Host.Seconds(7.9f);
        Check(points[0], true);
        Host.Seconds(0.2f);
        Check(points[0], false);
        Enter(points[1], "Player");
        Host.Seconds(2f);
        scene.Manager.ResetCar();
        Check(points[1], false);
        Enter(points[0], "Player");
        Host.Seconds(7f);
        Check(points[0], true);
    }

    [Fact]
    public void CameraHeightRisesForFourSeconds()
    {
        Host.Reset();
        RCC_Camera camera = Add<RCC_Camera>();
        CameraHeightMngr height = Add<CameraHeightMngr>();
        height.rccCamScript = camera;
        height.CamHeight = 6f;
        Host.Frame();
        Enter(height, "Player");
        Host.Seconds(2f);
        Enter(height, "Player");
        Host.Seconds(1.9f);
        Assert.Equal(6f, camera.TPSHeight);
        Host.Seconds(2.2f);
        Assert.Equal(2.5f, camera.TPSHeight);
    }

    [Fact]
    public void BallHitHandsTheCameraToTheBallTillCameraReset()
    {
        Host.Reset();
        scene = LevelScene.Build();
        Host.Frames(2);
        GameObject ball = scene.Manager.Ball;
        ball.tag = "Lvl10Ball";
        ball.transform.position = new Vector3(3f, 1f, 40f);
        ball.AddComponent<Rigidbody>();
        scene.Car.SendMessage("OnCollisionEnter", new Collision(ball, new ContactPoint()));
        Assert.False(scene.Camera.enabled);
        Assert.True(scene.Manager.SmoothCamera.enabled);
        Assert.Equal(ball.transform.position, scene.Camera.transform.position);
        scene.Manager.CameraReset();
        Assert.True(scene.Camera.enabled);
        Assert.False(scene.Manager.SmoothCamera.enabled);
        Assert.Equal(scene.Car.transform.position, scene.Camera.transform.position);
    }

    [Fact]
    public void OrbitCircleAndLookatCamera()
    {
        Host.Reset();
        CamRotate orbit = Add<CamRotate>();
        orbit.target = LevelHelpers.Trigger("Player", "Player").transform;
        orbit.target.position = new Vector3(3f, 0f, 4f);
        orbit.transform.position = new Vector3(0f, 2f, 0f);
        lookatcamera look = Add<lookatcamera>();
        Host.Seconds(1.5f);
        Near(new Vector3(5.99f, 2f, 4.21f), orbit.transform.position);
        Near((orbit.target.position - orbit.transform.position).normalized, orbit.transform.forward);
        Near(new Vector3(0.6f, 0f, 0.8f), look.transform.forward);
    }
}
