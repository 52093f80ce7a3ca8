using UnityEngine;
using Xunit;
using static BehaviourTest;

public class BehaviourEffectTests
{
    [Theory]
    [InlineData("Player", true, true)]
    [InlineData("FootBall", true, false)]
    [InlineData("Level25Ball", true, false)]
    [InlineData("Untagged", false, false)]
    public void FinishLineStartsItsEffects(string tag, bool effects, bool sound)
    {
        Host.Reset();
        ParticalEffects finish = Host.Fill(Add<ParticalEffects>());
        finish.CongratsEffects.SetActive(false);
        finish.CongratsEffects2.SetActive(false);
        finish.FirecrackerSound.enabled = false;
        Host.Frame();
        Enter(finish, tag);
        Assert.Equal(new[] { effects, effects, sound }, new[] { finish.CongratsEffects.activeSelf, finish.CongratsEffects2.activeSelf, finish.FirecrackerSound.enabled });
    }

    [Fact]
    public void SpeedParticleShowsAbove10MetresASecond()
    {
        Host.Reset();
        LevelScene scene = LevelScene.Build();
        Host.Frame();
        Rigidbody body = scene.Car.GetComponent<Rigidbody>();
        body.velocity = new Vector3(0f, 0f, 10.5f);
        Host.Frame();
        Assert.True(scene.Manager.ParticleObject.activeSelf);
        body.velocity = new Vector3(6f, 0f, 8f);
        Host.Frame();
        Assert.False(scene.Manager.ParticleObject.activeSelf);
    }

    [Fact]
    public void OffHandHidesAndArrowTurnsToItsTarget()
    {
        Host.Reset();
        Destroy_gob hand = Add<Destroy_gob>();
        UI2DArrowFollowPath arrow = Host.Fill(Add<UI2DArrowFollowPath>());
        arrow.gobjBeingFollowedUp.position = new Vector3(-4f, 0f, 4f);
        Host.Frame();
        hand.OffHAnd();
        Assert.False(hand.gameObject.activeSelf);
        Near(new Vector3(-0.707f, 0f, 0.707f), arrow.transform.forward);
        arrow.gobjBeingFollowedUp.position = new Vector3(0f, 0f, -5f);
        Host.Frame();
        Assert.True(hand.gameObject != null);
        Near(-Vector3.forward, arrow.transform.forward);
    }
}
