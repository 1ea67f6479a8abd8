/*
 * Java proxy for the SDK listener interface named in Utils; it forwards each of the three
 * parameterless callbacks to the matching method of the wrapped ISDKListener.
 */
using UnityEngine;

namespace SDK.Android
{
    class SDKListener : AndroidJavaProxy
    {
        private Common.ISDKListener listener;

        internal SDKListener(Common.ISDKListener listener) : base(Utils.UnitySDKListenerClassName)
        {
            this.listener = listener;
        }

        void OnFinishedListener()
        {
            listener.OnFinishedListener();
        }

        void OnFinishedExcuteListener()
        {
            listener.OnFinishedExcuteListener();
        }

        void OnErrorListener()
        {
			listener.OnErrorListener();
        }
    }
}
