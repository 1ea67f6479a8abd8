/*
 * Implements LBClient by building a Java control object bound to the current Unity activity and
 * forwarding each sign-in, leaderboard, achievement and score call to it as an instance call. The
 * constructor also registers an LBListener proxy, so activity results from Java reach the C#
 * listener. init is a separate step that passes the activity again.
 */
using UnityEngine;

namespace SDK.Android
{
    class AndroidLBClient : Common.LBClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass unityMyActivity;
        private AndroidJavaClass lbControlClass;
        private AndroidJavaObject lbControl;

        Common.ILBListener listener;

        public AndroidLBClient(Common.ILBListener listener)
        {
            this.listener = listener;
            AndroidJavaClass unityClass = new AndroidJavaClass(Utils.UnityActivityClassName);
            this.activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            this.unityMyActivity = new AndroidJavaClass(Utils.UnityMyActivityClassName);
            // This class handle serves only the static showTest call; all instance calls go to the
            // object built next.
            this.lbControlClass = new AndroidJavaClass(Utils.LBControlClassName);
            // The activity is passed to the Java object's constructor, so the object is tied to
            // the activity current at this moment.
            this.lbControl = new AndroidJavaObject(Utils.LBControlClassName, this.activity);

            // Registering in the constructor puts the listener in place before any sign-in call
            // can be made.
            setUnityLBListener();
        }

        public void setUnityLBListener()
        {
            this.unityMyActivity.CallStatic("setUnityLBListener", new LBListener(this.listener));
        }

        public void init()
        {
            this.lbControl.Call("init", this.activity);
        }

        public void connect()
        {
            this.lbControl.Call("connect");
        }

        public void disConnect()
        {
            this.lbControl.Call("disConnect");
        }

        public void signin()
        {
            this.lbControl.Call("signin");
        }

        public void signout()
        {
            this.lbControl.Call("signout");
        }

        public bool isSignedIn()
        {
            // The Java object is asked on every call; nothing is cached on the C# side.
            return this.lbControl.Call<bool>("isSignedIn");
        }

        public void showAllLeaderboards()
        {
            this.lbControl.Call("showAllLeaderboards", this.activity);
        }

        public void showLeaderboard(string leaderboardID)
        {
            this.lbControl.Call("showLeaderboard", this.activity, leaderboardID);
        }

        public void showAchievements()
        {
            this.lbControl.Call("showAchievements", this.activity);
        }

        public void unlockAchievement(string achievementID)
        {
            this.lbControl.Call("unlockAchievement", achievementID);
        }

        public void incrementAchievement(string achievementID, int score)
        {
            this.lbControl.Call("incrementAchievement", achievementID, score);
        }

        public void submitScore(string leaderboardID, int score)
        {
            this.lbControl.Call("submitScore", leaderboardID, score);
        }

        public void onActivityResult(int requestCode, int resultCode)
        {
            this.lbControl.Call("onActivityResult", requestCode, resultCode);
        }

        public void showTest(string str)
        {
            this.lbControlClass.CallStatic("showTest", this.activity, str);
        }
    }
}
