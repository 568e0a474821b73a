/*
 * Checks the gameplay scene one behaviour at a time: losing lives and respawning, the death
 * effect, moving, circling and spinning ground, bounce and ice ground, the phitieuControl spawner
 * and the background sprite. The constructor opens the gameplay scene before every test. Each test
 * then advances the host clock with Step or Run to reach the moment it checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

public class GamePlayTests : SceneTest
{
    public GamePlayTests()
    {
        Host.Open(GamePlay);
    }

    [Fact]
    public void LosingALifeRespawnsUntilNoneIsLeft()
    {
        Host.Step(0.02f);
        var hp = One<hpControl>();
        var player = PlayerControl.Instance;
        var start = player.transform.position;
        player.transform.position = new Vector3(1, 2, 0);
        // change(2) leaves the first two hp entries active and the third off, hides the player and
        // puts the death effect where the player stood.
        hp.change(2);
        Assert.Equal(new[] { true, true, false }, hp.hp.Select(h => h.activeSelf));
        Assert.False(player.gameObject.activeSelf);
        Assert.Equal(new Vector3(1, 2, 0), One<EffDieControl>().transform.position);
        // The player is still hidden at 0.4 s and is back at its starting position by 0.6 s, so
        // the respawn delay lies between those two times.
        Host.Run(0.4f);
        Assert.False(player.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.True(player.gameObject.activeSelf);
        Assert.Equal(start, player.transform.position);
        // change(0) turns every entry off. No respawn follows, and the lose panel is shown
        // instead.
        hp.change(0);
        Host.Run(0.6f);
        Assert.Equal(new[] { false, false, false }, hp.hp.Select(h => h.activeSelf));
        Assert.False(player.gameObject.activeSelf);
        Assert.True(GameManagerDemo.Instance.losePanel.activeSelf);
    }

    [Fact]
    public void FrozenTimeHoldsTheRespawn()
    {
        Host.Step(0.02f);
        // With timeScale at 0, a full second passes without a respawn, so the delay runs on scaled
        // time. Restoring the scale lets the respawn finish within 0.6 s.
        Time.timeScale = 0;
        One<hpControl>().change(1);
        Host.Run(1);
        Assert.False(PlayerControl.Instance.gameObject.activeSelf);
        Time.timeScale = 1;
        Host.Run(0.6f);
        Assert.True(PlayerControl.Instance.gameObject.activeSelf);
    }

    [Fact]
    public void DeathEffectPiecesFlyOffAndGoAfterThreeSeconds()
    {
        // Die spawns a fresh copy of the effect. Its pieces are reparented under the copy and
        // given a speed of at most 4 and a spin from -300 to 299, while the template held in
        // effDie keeps its pieces still.
        PlayerControl.Instance.Die();
        var effect = One<EffDieControl>();
        Host.Step(0.02f);
        Assert.All(effect._rig, r =>
        {
            Assert.Same(effect.transform, r.transform.parent);
            Assert.InRange(((Vector3)r.velocity).magnitude, 0, 4);
            Assert.InRange(r.angularVelocity, -300, 299);
        });
        Assert.Contains(effect._rig, r => r.velocity != Vector2.zero);
        Assert.All(PlayerControl.Instance.effDie.GetComponent<EffDieControl>()._rig, r => Assert.Equal(Vector2.zero, r.velocity));
        // The copy survives 2.9 s and is gone by 3.1 s along with every Rigidbody2D, so destroying
        // it also removes its pieces.
        Host.Run(2.9f);
        Assert.Single(Host.Find<EffDieControl>());
        Host.Run(0.2f);
        Assert.Empty(Host.Find<EffDieControl>());
        Assert.Empty(Host.Find<Rigidbody2D>());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void MovingPlatformGoesBackAndForthFirstByStartDirection(bool startDirection)
    {
        var move = One<GroundMoveControl>();
        move.StartDirection = startDirection;
        var xs = new List<float>();
        // 160 steps of 0.02 s cover 3.2 s, long enough to reach both ends at x = 2 and x = -2.
        // With StartDirection true, x = 2 is reached first.
        for (int i = 0; i < 160; i++)
        {
            Host.Step(0.02f);
            xs.Add(move.transform.position.x);
        }
        Assert.Equal((2f, -2f), (xs.Max(), xs.Min()));
        Assert.Equal(startDirection, xs.IndexOf(2) < xs.IndexOf(-2));
    }

    [Fact]
    public void CirclingGroundGoesRoundItsCentreWithoutTurning()
    {
        var circle = One<GroundCircleMove>();
        Host.Run(0.52f);
        // The expected angle starts at 90 degrees, straight above the centre, and adds speedAround
        // 26 times over 0.52 s, once per 0.02 s. The ground's own z rotation must stay at 0.
        double angle = (90 + 26 * circle.speedAround) * Math.PI / 180;
        var offset = circle.Ground.position - circle._targetParent.position;
        Assert.Equal(circle.radius * Math.Cos(angle), offset.x, 3);
        Assert.Equal(circle.radius * Math.Sin(angle), offset.y, 3);
        Assert.Equal(0, circle.Ground.eulerAngles.z);
    }

    [Fact]
    public void SpinnerTurnsSpeedDegreesASecond()
    {
        Host.Run(1);
        // After one second the spinner sits at 90 degrees.
        Assert.Equal(90, One<rotationControl>().transform.eulerAngles.z, 2);
    }

    [Fact]
    public void BounceRunsAndIceBreaksOnce()
    {
        One<bounceGroundControl>().Run();
        var ice = One<iceGroundControl>();
        // A second des call plays nothing more, so the ice animation runs only once.
        ice.des();
        ice.des();
        Assert.Equal(new[] { "bounceRun" }, One<bounceGroundControl>().GetComponent<Animator>().played);
        Assert.Equal(new[] { "iceRun" }, ice.GetComponent<Animator>().played);
    }

    [Fact]
    public void SpawnerThrowsRoundsOfShurikensAlongItsRight()
    {
        // The first 0.25 s shifts each sample to the middle of a half-second. Live counts sampled
        // every 0.5 s rise to 3, fall to 0 and rise again, which shows throws in rounds with a gap
        // between them.
        Host.Run(0.25f);
        var tieu = One<phitieuControl>();
        var alive = new List<int>();
        for (int i = 0; i < 9; i++)
        {
            Host.Run(0.5f);
            alive.Add(Host.Find<phitieuControl>().Length);
            if (i == 0)
            {
                Assert.Equal(0, tieu.transform.position.x, 3);
                Assert.Equal(3.6f, tieu.transform.position.y, 3);
            }
        }
        Assert.Equal(new[] { 2, 3, 3, 2, 1, 0, 1, 2, 3 }, alive);
    }

    [Fact]
    public void BackgroundShowsOneOfItsSprites()
    {
        // After one step, the renderer shows one of the img sprites; which one is not fixed.
        Host.Step(0.02f);
        var bg = One<changbgControl>();
        Assert.Contains(bg.GetComponent<SpriteRenderer>().sprite, bg.img);
    }
}
