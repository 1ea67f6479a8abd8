/*
 * Bridges Java ad callbacks into C#: the proxy implements the Java listener interface named in
 * Utils and forwards each open, failure and dismiss call, with its ad type and parameters, to a
 * Common.IAdListener.
 */
using System;
using UnityEngine;

namespace SDK.Android
{
    class AdListener : AndroidJavaProxy
    {
        private Common.IAdListener listener;
        internal AdListener(Common.IAdListener listener) : base(Utils.UnityAdsListenerClassName)
        {
            this.listener = listener;
        }

        void OnOpendListener(string adsType, string param)
        {
            listener.OnOpendListener(adsType, param);
        }

        void OnFailedListener(String adsType, String param, String error)
        {
            listener.OnFailedListener(adsType, param, error);
        }

        void OnDismissListener(String adsType, String param)
        {
            listener.OnDismissListener(adsType, param);
        }
    }
}
