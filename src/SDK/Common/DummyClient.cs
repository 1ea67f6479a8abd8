/*
 * SDKClient that ignores its listener and only logs each call; exitApp is the one call with an
 * effect, quitting the application.
 */
using UnityEngine;

namespace SDK.Common
{
    class DummyClient : SDKClient
    {
        public DummyClient(ISDKListener listener)
        {
            Debug.Log("Created DummyClient");
        }

        public void startSDK()
        {
            Debug.Log("Dummy start SDK");
        }

        public void exitApp()
        {
            Debug.Log("Dummy exit App");
            Application.Quit();
        }

        public void showTest(string str)
        {
            Debug.Log("Dummy " + str);
        }
    }
}
