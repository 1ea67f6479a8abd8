/*
 * Implements SDKClient over JNI. startSDK hands the current activity and an SDKListener proxy to
 * the Java start method, so finish and error callbacks reach the stored listener. exitApp calls a
 * Java notification method with the activity and does not quit from C#.
 */
using UnityEngine;

namespace SDK.Android
{
    class AndroidSDKClient : Common.SDKClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass sdkNew;
        private AndroidJavaClass notif;

        private Common.ISDKListener listener;

        public AndroidSDKClient(Common.ISDKListener listener)
        {
            this.listener = listener;
            AndroidJavaClass unityClass = new AndroidJavaClass(Utils.UnityActivityClassName);
            this.activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            this.sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);
            this.notif = new AndroidJavaClass(Utils.NotifClassName);
        }

        public void startSDK()
        {
            this.sdkNew.CallStatic("start", this.activity, new SDKListener(this.listener));
        }

        public void exitApp()
        {
            this.notif.CallStatic("showEndNotif", this.activity);
        }

        public void showTest(string str)
        {
            this.sdkNew.CallStatic("showTest", this.activity, str);
        }

    }
}
