// Stand-in for the native Android SDK named in src/SDK/Android/Utils.cs (start-up, interstitial
// ads, leaderboard, analytics, notifications), with only the members SDK.Api reaches. No ad,
// sign-in or analytics service is rebuilt: each call prints a line, and the calls that answer
// through a listener answer as a device with no ad network and nobody signed in would.
using UnityEngine;

namespace com.master.sdknew
{
    public class SDKNew
    {
        public static void start(object activity, AndroidJavaProxy listener)
        {
            Host.Print("[sdk] start: finished");
            listener.Invoke("OnFinishedListener", new object[0]);
        }
    }

    public class StartClass
    {
        /// <summary>The listener set last; public so that a test can answer for the ad network.</summary>
        public static AndroidJavaProxy adsListener;

        public static void setUnityAdsListener(AndroidJavaProxy listener)
        {
            adsListener = listener;
        }
    }
}

namespace com.master.sdknew.ads
{
    public class SmartAdsControl
    {
        public static void loadIntersAds(string param, object activity)
        {
            Host.Print("[ads] loadIntersAds " + param + ": no ad network, nothing loaded");
        }

        public static void showIntersAds(string param, object activity)
        {
            Host.Print("[ads] showIntersAds " + param + ": failed, no ad loaded");
            StartClass.adsListener.Invoke("OnFailedListener", new object[] { "inters", param, "no ad loaded" });
        }
    }
}

namespace com.master.sdknew.helper
{
    public class Notif
    {
        public static void showEndNotif(object activity)
        {
            Host.Print("[sdk] showEndNotif");
        }
    }

    public class GATracker
    {
        public static void trackAppView(object activity)
        {
            Host.Print("[ga] trackAppView");
        }
    }
}

namespace com.master.sdknew.unity
{
    public class UnityMyActivity
    {
        internal static AndroidJavaProxy lbListener;

        public static void setUnityLBListener(AndroidJavaProxy listener)
        {
            lbListener = listener;
        }
    }

    public class LBControl
    {
        public const int SIGN_IN_REQUEST = 1;
        public const int RESULT_CANCELED = 0;

        public LBControl(object activity)
        {
        }

        public void signin()
        {
            Host.Print("[lb] signin: nobody signed in, RESULT_CANCELED");
            UnityMyActivity.lbListener.Invoke("OnActivityResult", new object[] { SIGN_IN_REQUEST, RESULT_CANCELED });
        }

        public void showLeaderboard(object activity, string leaderboardID)
        {
            Host.Print("[lb] showLeaderboard " + leaderboardID);
        }

        public void submitScore(string leaderboardID, int score)
        {
            Host.Print("[lb] submitScore " + leaderboardID + " " + score);
        }

        public void onActivityResult(int requestCode, int resultCode)
        {
            Host.Print("[lb] onActivityResult " + requestCode + " " + resultCode);
        }
    }
}
