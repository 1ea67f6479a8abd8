/*
 * Checks single rules apart from the jobs. Some tests start LV1 and call a script or the SDK
 * listener directly. Others restart the engine without Menu, build bare objects with Made and step
 * them one frame at a time with Host.Frame. At 60 frames a second one frame is 1/60 s, which is
 * where terms such as 5f / 60f come from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.master.sdknew;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, each on its own path.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// checkScore returns the score it is given. With a best of 5, neither an equal 5 nor a lower 3
    /// changes the saved best or prints a submission.
    /// </summary>
    [Fact]
    public void CheckScoreKeepsTheBestAndSubmitsOnlyAHigherScore()
    {
        Play("send start OnMouseDown", "wait 0.1");
        PlayerPrefs.SetInt("high", 5);
        PlayerControl player = GameObject.Find("player").GetComponent<PlayerControl>();
        Assert.Equal(5, player.checkScore(5));
        Assert.Equal(3, player.checkScore(3));
        Assert.Equal(5, PlayerPrefs.GetInt("high"));
        Assert.Equal(0, Count("submitScore"));
    }

    /// <summary>
    /// Crossing 15 s adds 0.5 to the speed. Once set to 15, the speed stays there as 30 s passes.
    /// </summary>
    [Fact]
    public void SpeedRisesHalfOnEachFifteenthSecondUpToFifteen()
    {
        Play("send start OnMouseDown", "wait 14.9");
        float before = Move.speed;
        Play("wait 0.2");
        Assert.Equal(before + 0.5f, Move.speed);
        Move.speed = 15;
        Play("wait 15");
        Assert.Equal(15f, Move.speed);
    }

    /// <summary>
    /// Only a dismissed interstitial with the game_over placement brings the box in from x 23 to x
    /// 0.
    /// </summary>
    [Fact]
    public void AdDismissalBringsThePanelInOnlyForGameOver()
    {
        Play("send start OnMouseDown", "wait 0.1");
        StartClass.adsListener.Invoke("OnDismissListener", new object[] { "inters", "other" });
        Play("wait 1");
        Assert.Equal(23f, At("box_gameover").position.x);
        StartClass.adsListener.Invoke("OnDismissListener", new object[] { "inters", "game_over" });
        Play("wait 1");
        Assert.Equal(0f, At("box_gameover").position.x);
    }

    /// <summary>
    /// The camera is still unrotated just before 7 s in LV1 and just before 15 s in LV2, and is
    /// turned just after each.
    /// </summary>
    [Fact]
    public void CamerasSpinOnTheirSecondButNotAtZero()
    {
        Play("send start OnMouseDown", "wait 6.9");
        Assert.Equal(0f, At("Main Camera").localRotation.eulerAngles.z);
        Play("wait 0.2");
        Assert.NotEqual(0f, At("Main Camera").localRotation.eulerAngles.z);
        Play("load LV2", "wait 14.9");
        Assert.Equal(0f, At("Main Camera").localRotation.eulerAngles.z);
        Play("wait 0.2");
        Assert.NotEqual(0f, At("Main Camera").localRotation.eulerAngles.z);
    }

    /// <summary>
    /// Muting before any play does nothing. A mute set while playing survives Stop and a new Play,
    /// and that replay prints nothing, so source 2 is counted once.
    /// </summary>
    [Fact]
    public void MuteSilencesOnlyAPlayingSourceAndUnMuteRestores()
    {
        AudioControl.Mute(2);
        Assert.False(Sound(2).mute);
        AudioControl.Play(2);
        AudioControl.Mute(2);
        AudioControl.Stop(2);
        AudioControl.Play(2);
        Assert.True(Sound(2).mute);
        Assert.Equal(1, Count("source 2"));
        AudioControl.unMute(2);
        Assert.False(Sound(2).mute);
    }

    /// <summary>
    /// The faded color and the x scale of 0.5 let a test see that a wrap restores full alpha and a
    /// scale of 1.
    /// </summary>
    static Transform Made<T>(float x, float y, float scaleY = 1) where T : MonoBehaviour, new()
    {
        GameObject g = new GameObject(typeof(T).Name);
        g.AddComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0.3f);
        g.AddComponent<T>();
        g.transform.position = new Vector3(x, y);
        g.transform.localScale = new Vector3(0.5f, scaleY, 1);
        return g.transform;
    }

    /// <summary>
    /// Resets without loading Menu, so Host.Frame steps only these objects. One frame shrinks the
    /// scale at -5 from 1 to 0.98, and the mirrored one from -1 to -0.98. At 5 units a second,
    /// -9.95 becomes about -10.033 after one frame. The objects above and below then wrap by 21 to
    /// about 10.967, with scale 1 and the sign of y kept, while the one at y 0 stays past -10.
    /// </summary>
    [Fact]
    public void BlockTopShrinksPastMinusFiveAndWrapsTwentyOneRightPastMinusTen()
    {
        Host.Reset();
        Transform top = Made<BlockTop>(-5, 3), bottom = Made<BlockTop>(-5, -3, -1);
        Transform wrapTop = Made<BlockTop>(-9.95f, 3, 0.5f), wrapBottom = Made<BlockTop>(-9.95f, -3, -0.5f), middle = Made<BlockTop>(-9.95f, 0);
        Host.Frame();
        Assert.Equal(0.98f, top.localScale.y, 4);
        Assert.Equal(-0.98f, bottom.localScale.y, 4);
        Assert.Equal(11.05f - 5f / 60f, wrapTop.position.x, 4);
        Assert.Equal(new Vector3(1, 1, 1), wrapTop.localScale);
        Assert.Equal(11.05f - 5f / 60f, wrapBottom.position.x, 4);
        Assert.Equal(new Vector3(1, -1, 1), wrapBottom.localScale);
        Assert.True(middle.position.x < -10);
    }

    /// <summary>
    /// Each object moves for one frame and then wraps by a distance that depends on its type.
    /// factory moves 2/60 and then +20, keeping its y. Type a moves 0.2 and then +28, ending at y 6
    /// or -6. plain moves 0.2 and then +23, to a whole y from -6 to 5, with scale and alpha
    /// restored. The pipes land at exactly 13.5.
    /// </summary>
    [Fact]
    public void MoveAndPipesWrapBackToTheRight()
    {
        Host.Reset();
        PlayerControl.check_die = false;
        Transform a = Made<Move>(-9.9f, 1), factory = Made<Move>(-9.99f, -1), plain = Made<Move>(-9.9f, 1);
        a.GetComponent<Move>().type = "a";
        factory.GetComponent<Move>().type = "factory";
        Transform pipes = Made<PipeContron>(-10.5f, 0);
        pipes.GetComponent<PipeContron>().cam = new GameObject("cam");
        Host.Frame();
        Assert.Equal(-9.99f - 2f / 60f + 20, factory.position.x, 4);
        Assert.Equal(-1f, factory.position.y);
        Assert.Equal(-9.9f - 0.2f + 28, a.position.x, 4);
        Assert.Equal(6f, Math.Abs(a.position.y));
        Assert.Equal(-9.9f - 0.2f + 23, plain.position.x, 4);
        Assert.InRange(plain.position.y, -6f, 5f);
        Assert.Equal((float)Math.Round(plain.position.y), plain.position.y);
        Assert.Equal(new Vector3(1, 1, 1), plain.localScale);
        Assert.Equal(1f, plain.renderer.material.color.a);
        Assert.Equal(13.5f, pipes.position.x);
        Assert.Contains(pipes.position.y, new[] { -1f, 0f, 1f });
    }

    [Fact]
    public void BackgroundFadesToTheNextOfItsFiveSpritesEveryTenSeconds()
    {
        Host.Reset();
        SpriteRenderer background = new GameObject("background").AddComponent<SpriteRenderer>();
        TranferBackGround control = background.gameObject.AddComponent<TranferBackGround>();
        control.bg1 = new Sprite { name = "bg1" };
        control.bg2 = new Sprite { name = "bg2" };
        control.bg3 = new Sprite { name = "bg3" };
        control.bg4 = new Sprite { name = "bg4" };
        control.bg5 = new Sprite { name = "bg5" };
        List<string> shown = new List<string>();
        // This runs 62 seconds at 60 frames a second. A name is recorded only when it changes, so
        // a fade lasting many frames counts once. That yields six changes, which cycle past bg5
        // back to bg1.
        for (int i = 0; i < 62 * 60; i++)
        {
            Host.Frame();
            if (background.sprite != null && background.sprite.name != shown.LastOrDefault())
            {
                shown.Add(background.sprite.name);
            }
        }
        Assert.Equal(new[] { "bg2", "bg3", "bg4", "bg5", "bg1", "bg2" }, shown);
    }
}
