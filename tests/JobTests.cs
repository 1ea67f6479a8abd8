/*
 * Drives the game through the example's command runner and judges each job by what it leaves
 * behind: lines counted in the printed output, object positions, label texts and saved prefs.
 * Every test opens on Menu, and the waits within a test add up. The counts therefore include
 * whatever Menu start-up printed.
 */
using UnityEngine;
using Xunit;

/// <summary>One test a job of DESIGN.md, through the example's levels.</summary>
public class JobTests : GameTest
{
    /// <summary>
    /// A count of one shows that the SDK start and the app-view tracking run once. Sign-ins may
    /// repeat, as long as each one has its matching result line. obj is still right of -10 at 2 s,
    /// and by 3.5 s it is left of 0 at y -2.
    /// </summary>
    [Fact]
    public void MenuStartUpStartsTheSdkOnceSignsInAndAnimates()
    {
        Play("wait 2");
        Assert.Equal(1, Count("[sdk] start"));
        Assert.Equal(1, Count("[ga] trackAppView"));
        Assert.True(Count("[lb] signin") > 0);
        Assert.Equal(Count("[lb] signin"), Count("[lb] onActivityResult 1 0"));
        Assert.Single(Host.Objects, g => g.name == "Audio(Clone)");
        Assert.Equal(2f, At("title").position.y);
        Assert.True(At("obj").position.x > -10);
        Play("wait 1.5");
        Assert.True(At("obj").position.x < 0);
        Assert.Equal(-2f, At("obj").position.y);
    }

    /// <summary>
    /// Two voice presses toggle the pause, the mute flag and the sprite, then toggle them back. The
    /// rate press opens one URL, Escape on Menu shows the end notice, and start loads LV1 playing
    /// sound 3 once.
    /// </summary>
    [Fact]
    public void MenuButtonsToggleSoundRateExitAndStart()
    {
        Play("send voice OnMouseDown");
        Assert.True(AudioListener.pause && StartControl.mute);
        Assert.Equal("sound_off", GameObject.Find("voice").GetComponent<SpriteRenderer>().sprite.name);
        Play("send voice OnMouseDown");
        Assert.False(AudioListener.pause || StartControl.mute);
        Assert.Equal("sound_on", GameObject.Find("voice").GetComponent<SpriteRenderer>().sprite.name);
        Play("send rate OnMouseDown", "key Escape");
        Assert.Equal(1, Count("URL opened: https://play.google.com/store/apps/details?id=com.flip.board"));
        Assert.True(Count("[sdk] showEndNotif") > 0);
        Play("send start OnMouseDown");
        Assert.Equal("LV1", Host.Level);
        Assert.Equal(1, Count("sound: Audio(Clone) source 3"));
    }

    /// <summary>
    /// A tap made before the player detaches leaves scale y at 1; a tap made after detaching flips
    /// the player to y 2. The score counts whole seconds: it reads 0 after 0.9 s of waits and 1
    /// after 1.0 s.
    /// </summary>
    [Fact]
    public void LevelOneRunnerDetachesFlipsOnTapAndScoresWholeSeconds()
    {
        Play("send start OnMouseDown", "tap");
        Assert.Equal(1f, At("player").localScale.y);
        Play("wait 0.7");
        Transform player = At("player");
        Assert.Null(player.parent);
        Assert.False(player.GetComponent<Rigidbody2D>().isKinematic);
        Play("tap", "wait 0.2");
        Assert.Equal(-1f, player.localScale.y);
        Assert.Equal(2f, player.position.y);
        Assert.Equal(1, Count("sound: Audio(Clone) source 2"));
        Assert.Equal("0", Text("score"));
        Play("wait 0.1");
        Assert.Equal("1", Text("score"));
    }

    /// <summary>
    /// The door reaches x 30 by 1 s and has stopped at 17 by 7 s. After the hit, factory, tamgiac2
    /// and the camera spin all freeze, while block_top keeps moving.
    /// </summary>
    [Fact]
    public void LevelWorldScrollsAndStopsWhereItChecksDeath()
    {
        Play("send start OnMouseDown", "wait 1");
        Assert.Equal(Time.timeSinceLevelLoad * 0.1f, At("clouds").renderer.material.mainTextureOffset.x, 4);
        Assert.True(At("factory").position.x < 0 && At("tamgiac1").position.x < 12);
        Assert.Equal(30f, At("door").position.x);
        Play("wait 6");
        Assert.Equal(new Vector3(17, 0, 0), At("door").position);
        Play("hit tamgiac1");
        Vector3 factory = At("factory").position, tamgiac = At("tamgiac2").position, block = At("block_top").position;
        float camera = At("Main Camera").localRotation.eulerAngles.z;
        Play("wait 0.5");
        Assert.Equal(factory, At("factory").position);
        Assert.Equal(tamgiac, At("tamgiac2").position);
        Assert.Equal(camera, At("Main Camera").localRotation.eulerAngles.z);
        Assert.NotEqual(block, At("block_top").position);
    }

    /// <summary>
    /// With a stored best of 1, a death after 2.1 s scores 2, so that score must be saved,
    /// submitted once and shown as both score and best once the overlay is gone after 1.05 s.
    /// </summary>
    [Fact]
    public void DeathShowsTheGameOverPanelOnce()
    {
        PlayerPrefs.SetInt("high", 1);
        Play("send start OnMouseDown", "wait 2.1", "hit tamgiac1");
        Assert.NotNull(GameObject.Find("die(Clone)"));
        Assert.False(At("player").GetComponent<SpriteRenderer>().enabled);
        Assert.Null(GameObject.Find("run"));
        Assert.Equal(11f, Move.speed);
        Play("wait 1.05");
        Assert.Null(GameObject.Find("die(Clone)"));
        Assert.Equal(string.Empty, Text("score"));
        Assert.Equal("2", Text("lb_score"));
        Assert.Equal("2", Text("lb_best"));
        Assert.Equal(2, PlayerPrefs.GetInt("high"));
        Assert.Equal(1, Count("[lb] submitScore YOUR_LEADERBOARD_ID 2"));
        Assert.Equal(1, Count("sound: Audio(Clone) source 1"));
        Assert.Equal(1, Count("[ads] showIntersAds game_over"));
        Assert.Equal(0f, At("title_gameover").position.x);
        Assert.Equal(0f, At("box_gameover").position.x);
        Assert.Equal(0f, At("replay_gameover").position.x);
    }

    /// <summary>
    /// RePlayGame replays sound 3 and sends the panel back to x 23 within 0.9 s, but it reloads LV1
    /// only between 0.9 s and 1.1 s. In LV2 the same call reloads LV2, which is that level's second
    /// load after the load command.
    /// </summary>
    [Fact]
    public void ReplayReloadsLevelOneAndTheLeaderboardShows()
    {
        Play("send start OnMouseDown", "wait 1", "hit tamgiac1", "wait 1.1", "send player showLeaderboard");
        Assert.Equal(1, Count("[lb] showLeaderboard YOUR_LEADERBOARD_ID"));
        Play("send player RePlayGame", "wait 0.9");
        Assert.Equal(2, Count("sound: Audio(Clone) source 3"));
        Assert.Equal(23f, At("title_gameover").position.x);
        Assert.Equal(1, Count("level loaded: LV1"));
        Play("wait 0.2");
        Assert.Equal(2, Count("level loaded: LV1"));
        Assert.Equal("0", Text("score"));
        Play("load LV2", "send player RePlayGame", "wait 1.1");
        Assert.Equal(2, Count("level loaded: LV2"));
    }

    /// <summary>
    /// The door reloads LV1 at once, so with the start press the load count is 2. Back on Menu, the
    /// SDK is not started again and Audio(Clone) stays single. In LV2, any object named door with
    /// the tag dor also triggers the reload.
    /// </summary>
    [Fact]
    public void EscapeInALevelGoesBackToTheMenuAndTheDoorReloads()
    {
        Play("send start OnMouseDown", "wait 0.5");
        GameObject door = GameObject.Find("door");
        Play("hit door");
        Assert.Equal(2, Count("level loaded: LV1"));
        Assert.Equal(new Vector3(44, 8, 0), door.transform.position);
        Play("wait 0.5");
        Assert.True(Sound(0).isPlaying);
        Play("key Escape");
        Assert.Equal("Menu", Host.Level);
        Assert.False(Sound(0).isPlaying);
        Play("wait 0.1");
        Assert.Equal(1, Count("[sdk] start"));
        Assert.Single(Host.Objects, g => g.name == "Audio(Clone)");
        Play("load LV2");
        new GameObject("door") { tag = "dor" };
        Play("hit door");
        Assert.Equal(2, Count("level loaded: LV2"));
    }

    /// <summary>
    /// Angles read -45 and -135 rather than 315 and 225 because the stub Quaternion keeps raw Euler
    /// angles. x equal to y shows the diagonal flight, with the camera 4 ahead at z -10.
    /// </summary>
    [Fact]
    public void LevelTwoFliesDiagonallyAndTurnsOnTapOrSpace()
    {
        Play("load LV2", "wait 0.5");
        Transform player = At("player");
        // The printed form comes from the stub's Vector3.ToString, which gives one decimal per
        // axis.
        Assert.Equal(1, Count("(6.0, 2.0, 0.0)"));
        Assert.Equal(-45f, player.localRotation.eulerAngles.z);
        Assert.Equal(player.position.x, player.position.y, 3);
        Assert.Equal(new Vector3(player.position.x + 4, 0, -10), At("Main Camera").position);
        float y = player.position.y;
        Play("tap", "wait 0.2");
        Assert.Equal(-135f, player.localRotation.eulerAngles.z);
        Assert.True(player.position.y < y);
        Play("key Space", "wait 0.1");
        Assert.Equal(-45f, player.localRotation.eulerAngles.z);
    }

    /// <summary>
    /// Runs on Menu with no command. A second Play(1) on a source that is already playing prints
    /// nothing more, Pause stops it, and Stop ends source 0.
    /// </summary>
    [Fact]
    public void AudioControlPlaysPausesAndStopsByIndex()
    {
        AudioControl.Play(1);
        AudioControl.Play(1);
        Assert.True(Sound(1).isPlaying);
        Assert.Equal(1, Count("sound: Audio(Clone) source 1"));
        AudioControl.Pause(1);
        Assert.False(Sound(1).isPlaying);
        AudioControl.Play(0);
        AudioControl.Stop(0);
        Assert.False(Sound(0).isPlaying);
    }
}
