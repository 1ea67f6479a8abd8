/*
 * Forwards startSDK and exitApp to the client made by SDKClientFactory, passing this object as the
 * client's listener. Each of the three listener callbacks raises its own event with empty
 * arguments, and does nothing when no one has subscribed.
 */
using System;
using SDK.Common;

namespace SDK.Api
{
    /// <summary>
    /// Starts the SDK and exits through it; each start-up callback is raised as an event with this
    /// control as sender.
    /// </summary>
    public class SDKControl : ISDKListener
    {
        private SDKClient client;

        public event EventHandler<EventArgs> SDKFinishedListener;
        public event EventHandler<EventArgs> SDKFinishedExcuteListener;
        public event EventHandler<EventArgs> SDKErrorListener;

        public SDKControl()
        {
            // The listener is fixed here, so handlers should be attached before startSDK is
            // called, or an early callback may reach no one.
            this.client = SDKClientFactory.GetISDKClient(this);
        }

        public void startSDK()
        {
            this.client.startSDK();
        }

        public void exitApp()
        {
            this.client.exitApp();
        }

        public void OnFinishedListener()
        {
            if (this.SDKFinishedListener != null)
            {
                this.SDKFinishedListener(this, EventArgs.Empty);
            }
        }

        public void OnFinishedExcuteListener()
        {
            if (this.SDKFinishedExcuteListener != null)
            {
                this.SDKFinishedExcuteListener(this, EventArgs.Empty);
            }
        }

        public void OnErrorListener()
        {
            if (this.SDKErrorListener != null)
            {
                this.SDKErrorListener(this, EventArgs.Empty);
            }
        }
    }
}
