/*
 * Analytics client contract: track app views, screen views and categorized events, and report the
 * package name.
 */
namespace SDK.Common
{
	internal interface GAClient
	{
		void trackAppView ();

		void trackScreenView (string screenName);

		void trackEvent (string screenName, string category, string action, string label);

		string getPackageName ();
	}
}
