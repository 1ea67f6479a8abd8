/*
 * Keeps this object's AudioSource components in a static array so any script can play, pause, stop
 * or mute one by its index. Start fills the array, so the static calls depend on it having run.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{
    private static AudioSource[] audio;
    // Use this for initialization
    void Start()
    {
        // Surviving scene loads keeps the static array pointing at live components.
        DontDestroyOnLoad(gameObject);
        audio = GetComponents<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public static void Play(int index)
    {
        if (!audio[index].isPlaying)
        {
            audio[index].Play();
        }
    }
    public static void Pause(int index)
    {
        if (audio[index].isPlaying)
        {
            audio[index].Pause();
        }
    }
    public static void Stop(int index)
    {
        if (audio[index].isPlaying)
        {
            audio[index].Stop();
        }
    }
    public static void Mute(int index)
    {
        // Muting applies only to a source that is playing at the time; unMute clears the flag in
        // every case.
        if (audio[index].isPlaying)
        {
            audio[index].mute = true;
        }
    }
    public static void unMute(int index)
    {
        audio[index].mute = false;
    }
}
