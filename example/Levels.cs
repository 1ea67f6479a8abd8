// The engine's part of the scenes: builds the Menu, LV1 and LV2 levels and the two prefabs from the
// scripts in src/, setting the public fields the scripts use, as the editor's scenes would.
using UnityEngine;

/// <summary>
/// Builds every scene by hand. Register stores two prefabs and three level builders in Host. Host
/// runs a builder each time it loads that level, after it has removed the old level's root objects.
/// </summary>
public static class Levels
{
    /// <summary>
    /// The three levels have to be registered before Host.Load is called. Host looks names up in
    /// its level table, and a name that is not there only prints "couldn't be loaded".
    /// </summary>
    public static void Register()
    {
        GameObject audio = new GameObject("Audio");
        audio.AddComponent<AudioControl>();
        // The four sources are numbered by their place in the object's component list. The sound
        // line and show both use that number. Source 0 is a 30 s loop, and the others are one-shot
        // clips of 1, 0.2 and 0.2 s.
        Source(audio, 30f, true);
        Source(audio, 1f, false);
        Source(audio, 0.2f, false);
        Source(audio, 0.2f, false);
        // AddPrefab takes the object out of the scene, so it never runs or shows. It is kept under
        // its name.
        Host.AddPrefab(audio);
        GameObject die = new GameObject("die");
        die.AddComponent<ParticleControl>().type = "die";
        // This prefab is kept as "die", the name that Player passes to Resources.Load.
        Host.AddPrefab(die);
        Host.AddLevel("Menu", Menu);
        Host.AddLevel("LV1", LV1);
        Host.AddLevel("LV2", LV2);
    }

    /// <summary>
    /// length is the clip time, in seconds, that the AudioSource counts while it plays unpaused. A
    /// source that does not loop stops playing once that much time has passed.
    /// </summary>
    static void Source(GameObject owner, float length, bool loop)
    {
        AudioSource source = owner.AddComponent<AudioSource>();
        source.length = length;
        source.loop = loop;
    }

    /// <summary>
    /// Every object built here gets a SpriteRenderer with a sprite of its own name, so show can
    /// tell the objects apart. The position's z stays 0.
    /// </summary>
    static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y);
        g.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
        return g;
    }

    static void Menu()
    {
        GameObject title = Make("title", 0, 7);
        GameObject obj = Make("obj", -10, -2);
        Sprite on = new Sprite { name = "sound_on" }, off = new Sprite { name = "sound_off" };
        string[] types = { "start", "rate", "voice" };
        for (int i = 0; i < types.Length; i++)
        {
            // The x value 3 * i - 3 places start, rate and voice at -3, 0 and 3. All three buttons
            // share the same title, obj and sound sprites.
            StartControl button = Make(types[i], 3 * i - 3, -4).AddComponent<StartControl>();
            button.type = types[i];
            button.title = title;
            button.obj = obj;
            button.on = on;
            button.off = off;
        }
    }

    /// <summary>
    /// The camera sits at z -10, in front of the sprites at z 0.
    /// </summary>
    static void LV1()
    {
        GameObject cam = new GameObject("Main Camera");
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<CameraControl>();
        TranferBackGround background = Make("background", 0, 0).AddComponent<TranferBackGround>();
        background.bg1 = new Sprite { name = "bg1" };
        background.bg2 = new Sprite { name = "bg2" };
        background.bg3 = new Sprite { name = "bg3" };
        background.bg4 = new Sprite { name = "bg4" };
        background.bg5 = new Sprite { name = "bg5" };
        Make("clouds", 0, 0).AddComponent<ScrollBackground>().speed = 0.1f;
        Make("factory", 0, -1).AddComponent<Move>().type = "factory";
        GameObject run = Make("run", 0, -3);
        run.AddComponent<BlockTop>();
        GameObject player = Player("lv1", 0, -2);
        // The player is a child of "run". Moving "run" carries the player, and removing "run"
        // drops the player with it.
        player.transform.parent = run.transform;
        player.AddComponent<Rigidbody2D>().isKinematic = true;
        Make("tamgiac1", 12, 6, "tamgiac").AddComponent<Move>().type = "a";
        Make("tamgiac2", 24, -6, "tamgiac").AddComponent<Move>().type = "a";
        Make("block_top", 5, 4).AddComponent<BlockTop>();
        GameObject bottom = Make("block_bottom", 5, -4);
        // A y scale of -1 flips the bottom block, mirroring block_top across y 0.
        bottom.transform.localScale = new Vector3(1, -1, 1);
        bottom.AddComponent<BlockTop>();
        Make("door", 30, 0, "dor").AddComponent<DorControl>();
        Panel();
    }

    static void LV2()
    {
        // The player is made first because the camera script is given a reference to it.
        GameObject player = Player("lv2", 0, 0);
        GameObject cam = new GameObject("Main Camera");
        cam.transform.position = new Vector3(4, 0, -10);
        cam.AddComponent<CameraLv2>().player = player;
        GameObject pipes = new GameObject("pipes");
        pipes.transform.position = new Vector3(10, 0);
        pipes.AddComponent<PipeContron>().cam = cam;
        Pipe(pipes, "pipe_top", 4);
        Pipe(pipes, "pipe_bottom", -4);
        Make("box", 6, 2).AddComponent<BoxLv2>();
        Panel();
    }

    static GameObject Player(string lv, float x, float y)
    {
        GameObject player = Make("player", x, y);
        PlayerControl control = player.AddComponent<PlayerControl>();
        control.lv = lv;
        // The cast works only if the loaded prefab is a GameObject.
        control.die = (GameObject)Resources.Load("die");
        return player;
    }

    static void Pipe(GameObject group, string name, float y)
    {
        GameObject pipe = Make(name, 0, 0);
        pipe.transform.parent = group.transform;
        // The offset is set after parenting, so it is relative to the group. The pipes end up at
        // world y 4 and -4 under the group at x 10.
        pipe.transform.localPosition = new Vector3(0, y);
        // The y scale takes the sign of y. For pipe_bottom at -4 the scale is (0.5, -0.5, 0.5),
        // which flips it.
        pipe.transform.localScale = new Vector3(0.5f, y > 0 ? 0.5f : -0.5f, 0.5f);
        // Material alpha 0 makes show print "alpha 0.00" for the pipes until a script raises it.
        pipe.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0);
    }

    /// <summary>The score label, and the game-over parts waiting 23 units right of their place.</summary>
    static void Panel()
    {
        // The score label is made with new GameObject rather than Make, so it has no
        // SpriteRenderer.
        new GameObject("score") { tag = "score" }.AddComponent<UILabel>().transform.position = new Vector3(0, 4.5f);
        Make("title_gameover", 23, 3, "title_gameover");
        GameObject box = Make("box_gameover", 23, 0, "box_gameover");
        Make("replay_gameover", 23, -3, "replay_gameover");
        foreach (string tag in new[] { "lb_score", "lb_best" })
        {
            UILabel label = new GameObject(tag) { tag = tag }.AddComponent<UILabel>();
            label.transform.parent = box.transform;
            // The two labels sit 0.5 above and below the centre of box_gameover, and they move
            // with it.
            label.transform.localPosition = new Vector3(0, tag == "lb_score" ? 0.5f : -0.5f);
        }
    }
}
