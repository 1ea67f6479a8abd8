// The start: plays the engine's part. Loads the Menu level, then reads commands, one a line:
// wait S, tap, key Space|Escape, send OBJ MESSAGE, hit OBJ, load LEVEL, show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// The loop runs until input ends, when ReadLine returns null. Any line that Run rejects prints
    /// the usage text.
    /// </summary>
    public static void Main()
    {
        Begin();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!Run(line))
            {
                Console.WriteLine("commands: wait S | tap | key Space|Escape | send OBJ MESSAGE | hit OBJ | load LEVEL | show");
            }
        }
    }

    /// <summary>Builds the levels, loads Menu and runs its first frame.</summary>
    public static void Begin()
    {
        Levels.Register();
        Host.Load("Menu");
        // This first frame runs Start on the Menu scripts.
        Host.Frame();
    }

    /// <summary>Runs one command; false when it is not one.</summary>
    public static bool Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        double seconds;
        KeyCode key;
        // The key is the command word joined to the word count. For example, "send player Hit"
        // gives "send3". A wrong count, such as a bare "wait" giving "wait1", matches no case and
        // returns false. A blank line gives the empty string and does nothing.
        switch (w.Length == 0 ? string.Empty : w[0] + w.Length)
        {
            case "":
                return true;
            case "wait2":
                if (!double.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                {
                    return false;
                }
                // Frames run at 60 a second. "wait 0.5" rounds 30.0 to 30 frames. Zero, negative
                // and very small values run none.
                for (int i = 0; i < Math.Round(seconds * 60); i++)
                {
                    Host.Frame();
                }
                return true;
            case "tap1":
                Host.Frame(tap: true);
                return true;
            case "key2":
                // Case is ignored, so "space" is accepted.
                if (!Enum.TryParse(w[1], true, out key))
                {
                    return false;
                }
                Host.Frame(key: key);
                return true;
            case "send3":
                // The message is sent in the frame's during step, after FixedUpdate and before
                // Update.
                return During(w[1], g => g.SendMessage(w[2]));
            case "hit2":
                GameObject other = Need(w[1]);
                // If the object is missing, Need has already printed a line, and the command still
                // counts as valid. Otherwise the active "player" receives OnCollisionEnter2D
                // naming that object.
                return other == null || During("player", player => player.SendMessage("OnCollisionEnter2D", new Collision2D(other)));
            case "load2":
                Host.Frame(during: () => Application.LoadLevel(w[1]));
                return true;
            case "show1":
                foreach (GameObject g in Host.Objects)
                {
                    Console.WriteLine(Describe(g));
                }
                return true;
        }
        return false;
    }

    /// <summary>
    /// GameObject.Find is expected to find only active objects, and the message says so.
    /// </summary>
    static GameObject Need(string name)
    {
        GameObject g = GameObject.Find(name);
        if (g == null)
        {
            Console.WriteLine("no active object named " + name);
        }
        return g;
    }

    /// <summary>
    /// This always returns true, so a missing object prints only Need's line and never the usage
    /// text.
    /// </summary>
    static bool During(string name, Action<GameObject> action)
    {
        GameObject g = Need(name);
        if (g != null)
        {
            Host.Frame(during: () => action(g));
        }
        return true;
    }

    static string Describe(GameObject g)
    {
        Transform t = g.transform;
        // The angle is mapped into -180 to 180. For example, z 270 gives (270 + 540) % 360 - 180 =
        // -90, and z -90 also gives -90 because C#'s % keeps the sign.
        float angle = (t.localRotation.eulerAngles.z % 360 + 540) % 360 - 180;
        string s = g.name + " pos " + t.position + " scale " + t.localScale + " rot " + angle.ToString("F1", CultureInfo.InvariantCulture);
        if (!g.activeInHierarchy)
        {
            s += " inactive";
        }
        SpriteRenderer r = g.GetComponent<SpriteRenderer>();
        if (r != null)
        {
            // The alpha shown is the sprite colour's alpha times the material's alpha. A sprite
            // with material alpha 0 therefore shows 0.00.
            s += " sprite " + r.sprite + " alpha " + (r.color.a * r.material.color.a).ToString("F2", CultureInfo.InvariantCulture) + (r.enabled ? string.Empty : " hidden");
        }
        UILabel label = g.GetComponent<UILabel>();
        if (label != null)
        {
            s += " text \"" + label.text + "\"";
        }
        AudioSource[] sources = g.GetComponents<AudioSource>();
        if (sources.Length > 0)
        {
            // This lists the numbers of the sources that are playing. For example, "[0,2]" means
            // the loop and the first 0.2 s clip are playing.
            s += " playing [" + string.Join(",", Enumerable.Range(0, sources.Length).Where(i => sources[i].isPlaying)) + "]";
        }
        return s;
    }
}
