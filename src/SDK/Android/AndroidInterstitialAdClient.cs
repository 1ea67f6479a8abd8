/*
 * Implements the interstitial ad client over JNI. It captures the current Unity activity and three
 * Java classes, and sends listener registration and combined load-and-show calls to one class and
 * separate load and show calls to another. Load calls swallow any exception, so a failed load
 * returns normally, while show calls let errors propagate.
 */
using System;
using UnityEngine;

namespace SDK.Android
{
    class AndroidInterstitialAdClient : Common.IntertitialAdClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass sdkNew;
        private AndroidJavaClass startClass;
        private AndroidJavaClass smartAdsControl;

        private Common.IAdListener listener;

        public AndroidInterstitialAdClient(Common.IAdListener listener)
        {
            this.listener = listener;

            AndroidJavaClass unityClass = new AndroidJavaClass(Utils.UnityActivityClassName);
            this.activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            this.sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
            this.startClass = new AndroidJavaClass(Utils.StartClassName);
            this.smartAdsControl = new AndroidJavaClass(Utils.SmartAdsClassName);
        }

        public void setAdListener()
        {
            // Each call wraps the stored listener in a new AdListener proxy, so Java callbacks
            // reach C# through it.
            this.startClass.CallStatic("setUnityAdsListener", new AdListener(this.listener));
        }
        
        public bool loadAndShow(String param)
        {
            // Returns the Java method's boolean as is; the overload without the activity targets a
            // different Java signature.
            return this.startClass.CallStatic<bool>("loadAndShowIntersAd", param, this.activity);
        }

        public bool loadAndShowWithoutActivity(String param)
        {
            return this.startClass.CallStatic<bool>("loadAndShowIntersAd", param);
        }

        public void loadAd(String param)
        {
            try
            {
                // The empty catch means a caller cannot tell whether the load request reached
                // Java.
                this.smartAdsControl.CallStatic("loadIntersAds", param, this.activity);
            }
            catch { }
        }

        public void loadAdWithoutActivity(String param)
        {
            try
            {
                this.smartAdsControl.CallStatic("loadIntersAds", param);
            }
            catch { }
        }

        public void showAd(String param)
        {
            this.smartAdsControl.CallStatic("showIntersAds", param, this.activity);
        }

        public void showTest(string str)
        {
            this.sdkNew.CallStatic("showTest", this.activity, str);
        }
    }
}
