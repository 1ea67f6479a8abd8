using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh, as a new run of the example: the engine reset, the SDK not yet
/// started, Menu loaded; commands go through the example's own command runner.
/// </summary>
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Host.Reset();
        Host.Out = output;
        typeof(StartControl).GetField("countPlay", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        Program.Begin();
    }

    protected static void Play(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.True(Program.Run(command), command);
        }
    }

    protected int Count(string printed)
    {
        return Regex.Matches(output.ToString(), Regex.Escape(printed)).Count;
    }

    protected static Transform At(string name)
    {
        return GameObject.Find(name).transform;
    }

    protected static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<UILabel>().text;
    }

    protected static AudioSource Sound(int index)
    {
        return GameObject.Find("Audio(Clone)").GetComponents<AudioSource>()[index];
    }
}
