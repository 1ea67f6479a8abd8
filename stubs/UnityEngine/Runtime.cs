// Stand-in for Unity's static services the scripts call: Time, Input, Application, PlayerPrefs
// (in memory), Resources (the host's prefabs), Debug (printed), and WaitForSeconds.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get { return (float)Host.Now; } }
        public static float timeSinceLevelLoad { get { return (float)((Host.frame - Host.levelFrame) / 60.0); } }
        public static float smoothDeltaTime { get { return Host.FrameTime; } }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Space = 32,
    }

    public static class Input
    {
        internal static bool tap;
        internal static KeyCode key;

        /// <summary>
        /// Only button 0 can report a press here, whereas Unity reports the other mouse buttons
        /// too.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && tap;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key != KeyCode.None && key == Input.key;
        }
    }

    public static class Application
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Host.pendingLevel = name;
        }

        public static void OpenURL(string url)
        {
            Host.Print("URL opened: " + url);
        }

        /// <summary>
        /// Only prints and the run goes on, whereas in Unity Quit closes the player.
        /// </summary>
        public static void Quit()
        {
            Host.Print("Quit");
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            GameObject prefab;
            return Host.Prefabs.TryGetValue(path, out prefab) ? prefab : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Host.Print(message == null ? "Null" : message.ToString());
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
