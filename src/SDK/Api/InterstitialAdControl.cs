/*
 * Wraps the interstitial ad client made by SDKClientFactory, and registers itself as that client's
 * listener. loadAd and showAd pass their param straight through. The three client callbacks become
 * AdOpened, AdFailed and AdDismissed, each carrying only the param; the ad type and the error text
 * are not passed on.
 */
using System;
using SDK.Common;

namespace SDK.Api
{
    /// <summary>
    /// Loads and shows interstitial ads; the ad callbacks are raised as events carrying the param
    /// that the ad was shown with.
    /// </summary>
    public class InterstitialAdControl : IAdListener
    {
        private IntertitialAdClient client;

        public event EventHandler<AdListenerEventAgr> AdOpened;
        public event EventHandler<AdListenerEventAgr> AdFailed;
        public event EventHandler<AdListenerEventAgr> AdDismissed;

        public InterstitialAdControl()
        {
            // The client is given this object at construction, so callbacks can arrive as soon as
            // it exists.
            this.client = SDKClientFactory.GetIAdClient(this);
        }

        public void setAdListener()
        {
            this.client.setAdListener();
        }

        public void loadAd(string param)
        {
            this.client.loadAd(param);
        }

        public void showAd(string param)
        {
            this.client.showAd(param);
        }

        public void OnOpendListener(string adsType, string param)
        {
            this.Raise(this.AdOpened, param);
        }

        public void OnFailedListener(string adsType, string param, string error)
        {
            this.Raise(this.AdFailed, param);
        }

        public void OnDismissListener(string adsType, string param)
        {
            this.Raise(this.AdDismissed, param);
        }

        /// <summary>
        /// With no subscribers the handler is null and the callback is ignored.
        /// </summary>
        private void Raise(EventHandler<AdListenerEventAgr> handler, string param)
        {
            if (handler != null)
            {
                handler(this, new AdListenerEventAgr { param = param });
            }
        }
    }
}
