/*
 * Creates the client for each SDK interface. Every getter returns the Android JNI implementation,
 * so the Java classes named in Utils must exist whenever any getter is called.
 */
using SDK.Common;

namespace SDK
{
    class SDKClientFactory
    {
        public SDKClientFactory() { }

        /// <summary>
        /// Each Android client reads the current activity in its constructor, so these getters must
        /// run after Unity's player activity exists.
        /// </summary>
        internal static SDKClient GetISDKClient(ISDKListener listener)
        {
                return new SDK.Android.AndroidSDKClient(listener);
        }

        internal static IntertitialAdClient GetIAdClient(IAdListener listener)
        {
                return new SDK.Android.AndroidInterstitialAdClient(listener);
        }

        internal static GAClient GetIGAClient()
        {
                return new SDK.Android.AndroidGAClient();
        }

        internal static LBClient GetILBClient(ILBListener listener)
        {
                return new SDK.Android.AndroidLBClient(listener);
        }
    }
}
