// Stand-in for Unity's Android player class, as the Java bridge sees it: it hands out the current
// activity, which the SDK stand-ins take and ignore.
namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static object currentActivity = new object();
    }
}
