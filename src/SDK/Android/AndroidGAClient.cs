/*
 * Implements GAClient by calling static methods on a Java tracker class through JNI, passing the
 * current Unity activity as the first argument to each tracking call.
 */
using System;
using UnityEngine;

namespace SDK.Android
{
    class AndroidGAClient : Common.GAClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass gaTracker;
        public AndroidGAClient()
        {
            AndroidJavaClass unityClass = new AndroidJavaClass(Utils.UnityActivityClassName);
            // The activity is read once at construction, and every later call reuses that
            // reference.
            this.activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            this.gaTracker = new AndroidJavaClass(Utils.GATrackerClassName);
        }

        public void trackAppView()
        {
            this.gaTracker.CallStatic("trackAppView", this.activity);
        }

        public void trackScreenView(String screenName)
        {
            this.gaTracker.CallStatic("trackScreenView", this.activity, screenName);
        }

        public void trackEvent(String screenName, String category, String action, String label)
        {
            this.gaTracker.CallStatic("trackEvent", this.activity, screenName, category, action, label);
        }

        public String getPackageName()
        {
            // The package name is read from the captured activity itself, not from the tracker
            // class.
            return this.activity.Call<String>("getPackageName");
        }
    }
}
