// Stand-in for Unity's renderers, sprites, 2D physics types and audio, with only the members the
// scripts call. There is no physics and no drawing; an AudioSource keeps time so that a clip ends
// (unless it loops), and the start of a sound that could be heard is printed.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Material
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material instance;

        public Material material
        {
            get { return instance ?? (instance = new Material()); }
            set { instance = value; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
    }

    public class Collision2D
    {
        public GameObject gameObject;

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        public bool mute, loop;
        /// <summary>The length in seconds of the clip it plays, set by the host.</summary>
        public float length = 1f;
        double played;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            played = 0;
            isPlaying = true;
            if (!mute && !AudioListener.pause)
            {
                Host.Print("sound: " + name + " source " + Array.IndexOf(GetComponents<AudioSource>(), this));
            }
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
            played = 0;
        }

        internal void Advance(double seconds)
        {
            if (isPlaying && !AudioListener.pause && (played += seconds) >= length && !loop)
            {
                isPlaying = false;
            }
        }
    }
}
