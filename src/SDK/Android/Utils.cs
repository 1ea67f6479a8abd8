/*
 * Holds the fully qualified Java class names that the Android clients and listener proxies bind to
 * through JNI. Each name must match a class in the app's Java code, or the client or proxy that
 * uses it cannot bind.
 */
namespace SDK.Android
{
    class Utils
    {
        public const string SDKNewClassName = "com.master.sdknew.SDKNew";
        public const string StartClassName = "com.master.sdknew.StartClass";
        public const string NotifClassName = "com.master.sdknew.helper.Notif";
        public const string SmartAdsClassName = "com.master.sdknew.ads.SmartAdsControl";
        public const string GATrackerClassName = "com.master.sdknew.helper.GATracker";
        public const string UnityMyActivityClassName = "com.master.sdknew.unity.UnityMyActivity";
        public const string LBControlClassName = "com.master.sdknew.unity.LBControl";
        public const string UnityAdsListenerClassName = "com.master.sdknew.unity.UnityAdsListener";
        public const string UnitySDKListenerClassName = "com.master.sdknew.unity.UnitySDKListener";
        public const string UnityLBListenerClassName = "com.master.sdknew.unity.UnityLBListener";

        /// <summary>
        /// Every client reads the running activity from this class's static currentActivity field.
        /// </summary>
        public const string UnityActivityClassName = "com.unity3d.player.UnityPlayer";
    }
}
