using UnityEngine;
using Xunit;
using static BehaviourTest;

public class BehaviourObstacleTests
{
    [Fact]
    public void ObstaclesMoveAtTheirSpeedsAndTimers()
    {
        Host.Reset();
        BasketBallPole pole = Add<BasketBallPole>();
        pole.UseXCounter = pole.UseYCounter = true;
        pole.Speed = 2;
        movingObjupdown rod = Host.Fill(Add<movingObjupdown>());
        rod.transform.position = new Vector3(0f, 10f, 0f);
        rod.MovingRod = true;
        rod.gameObject.AddComponent<BoxCollider>();
        movingObjupdown hammer = Add<movingObjupdown>();
        hammer.RotatHammer = true;
        PlaneController plane = Add<PlaneController>();
        plane.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        plane.Speed = 3;
        TyresRotationinZ tyre = Add<TyresRotationinZ>();
        Host.Seconds(1f);
        Near(new Vector3(0f, 5f, 0f), rod.transform.position);
        Near(Quaternion.Euler(5f, 0f, 0f), hammer.transform.rotation);
        Near(new Vector3(0f, 0f, 3f), plane.transform.position);
        Near(Quaternion.Euler(0f, 0f, 500f), tyre.transform.rotation);
        Host.Seconds(0.7f);
        Assert.InRange(rod.transform.position.y, 9f, 10f);
        Host.Seconds(3.3f);
        Near(new Vector3(10f, 2f, 0f), pole.transform.position);
        Host.Seconds(4f);
        Near(new Vector3(2f, 6f, 0f), pole.transform.position);
    }

    [Theory]
    [InlineData("UseXCounter", 2f, 4f, 5f, -6f)]
    [InlineData("UseUpDown", 1f, 2f, 1.5f, -1f)]
    [InlineData("UseYCounter", 1f, 2f, 2f, -2f)]
    [InlineData("UseZCounter", 3f, 6f, 5f, 356f)]
    [InlineData("UseAnimation", 2f, 1f, 2f, 0f)]
    public void PlaneRotateScriptGoesAndTurnsBackInEachMode(string mode, float first, float out1, float second, float back)
    {
        Host.Reset();
        PlaneRotateScript plane = Add<PlaneRotateScript>();
        typeof(PlaneRotateScript).GetField(mode).SetValue(plane, true);
        plane.Speed = 2;
        Transform t = plane.transform;
        float Moved() => t.position.x + t.position.y + t.eulerAngles.z + (plane.PlayAnimationBool ? 1f : 0f);
        Host.Frame();
        Host.Seconds(first);
        Assert.Equal(out1, Moved(), 0.1f);
        Host.Seconds(second);
        Assert.Equal(back, Moved(), 0.1f);
    }

    [Fact]
    public void AIPlaneRestartsOnPlaneCollid()
    {
        Host.Reset();
        GameObject ai = new GameObject("AIPlane");
        Rigidbody body = ai.AddComponent<Rigidbody>();
        RCC_AICarController controller = ai.AddComponent<RCC_AICarController>();
        Transform spawn = Host.Fill(ai.AddComponent<AIPaneDirection>()).SpawnPoint;
        spawn.position = new Vector3(1f, 2f, 3f);
        Host.Frame();
        body.velocity = new Vector3(0f, 0f, 30f);
        controller.currentWaypoint = 4;
        Enter(ai.transform, "PlaneCollid");
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.Equal(0, controller.currentWaypoint);
        Assert.Equal(spawn.position, ai.transform.position);
    }
}
