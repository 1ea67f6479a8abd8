namespace SDK.Api
{
    /// <summary>
    /// Analytics tracking through the SDK's client.
    /// </summary>
    public class GAControl
    {
        private Common.GAClient client;

        public GAControl()
        {
            this.client = SDKClientFactory.GetIGAClient();
        }

        public void trackAppView()
        {
            this.client.trackAppView();
        }
    }
}
