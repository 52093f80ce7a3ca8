using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Xunit;
using static BehaviourTest;
using static UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager;

public class BehaviourCarTests
{
    [Fact]
    public void StandardCarTakesTheAxesAndMovesItsParts()
    {
        Host.Reset();
        GameObject car = new GameObject("Car");
        CarController controller = car.AddComponent<CarController>();
        car.AddComponent<CarUserControl>();
        Mudguard guard = Add<Mudguard>();
        guard.carController = controller;
        guard.transform.localRotation = Quaternion.Euler(0f, 0f, 10f);
        Suspension spring = Host.Fill(LevelScene.Child(car, "Spring", new Vector3(1f, 0.8f, 2f)).AddComponent<Suspension>());
        spring.wheel.transform.localPosition = Vector3.up;
        Host.Frame();
        SetAxis("Horizontal", -0.4f);
        SetAxis("Vertical", 0.8f);
        spring.wheel.transform.localPosition = new Vector3(0f, 0.9f, 0.1f);
        Host.Frames(3);
        Assert.Equal(new[] { -0.4f, 0.8f, 0.8f, 0f }, new[] { controller.Steering, controller.AccelInput, controller.BrakeInput, controller.HandBrakeInput });
        Near(Quaternion.Euler(0f, 0f, 10f) * Quaternion.Euler(0f, -10f, 0f), guard.transform.localRotation);
        Near(new Vector3(1f, 0.7f, 2.1f), spring.transform.localPosition);
    }

    [Fact]
    public void SkidTrailGoesPersistTimeAfterItIsLeft()
    {
        Host.Reset();
        GameObject trail = LevelScene.Child(LevelScene.Child(new GameObject("Car"), "Wheel"), "SkidTrail");
        typeof(SkidTrail).GetField("m_PersistTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(trail.AddComponent<SkidTrail>(), 2f);
        Host.Seconds(3f);
        Assert.True(trail);
        trail.transform.parent = new GameObject("SkidTrails").transform;
        Host.Seconds(1.9f);
        Assert.True(trail);
        Host.Seconds(0.2f);
        Assert.False(trail);
    }

    static RCC_UIController RCCButton()
    {
        RCC_UIController button = Add<RCC_UIController>();
        button.gameObject.AddComponent<Image>();
        button.gameObject.AddComponent<Button>();
        button.input = 1f;
        return button;
    }

    [Fact]
    public void RCCButtonsActOnTheButtonsFoundAtStart()
    {
        Host.Reset();
        RCC_UIController[] found = { RCCButton(), RCCButton() };
        Add<RCCButtons>();
        Host.Frame();
        RCC_UIController later = RCCButton();
        RCCButtons.hide();
        Assert.All(found, b => Assert.False(b.GetComponent<Image>().enabled));
        Assert.True(later.GetComponent<Image>().enabled);
        RCCButtons.show();
        Assert.All(found, b => Assert.True(b.GetComponent<Image>().enabled));
        RCCButtons.CancelInputs();
        Assert.All(found, b => Assert.Equal(0f, b.input));
        Assert.Equal(1f, later.input);
    }
}
