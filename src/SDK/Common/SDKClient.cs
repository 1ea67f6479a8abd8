/*
 * SDK lifecycle contract: start the SDK, exit the app, and a test hook that takes a string.
 */
namespace SDK.Common
{
	internal interface SDKClient
	{
		void startSDK ();

		void exitApp ();

		void showTest (string str);
	}
}
