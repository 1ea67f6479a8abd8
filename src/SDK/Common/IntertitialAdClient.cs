/*
 * Interstitial ad client contract: set a listener, load and show ads keyed by a param string, with
 * or without an activity, plus a test hook.
 */
namespace SDK.Common
{
	internal interface IntertitialAdClient
	{
		void setAdListener ();

		bool loadAndShow (string param);

		bool loadAndShowWithoutActivity (string param);

		void loadAd (string param);

		void loadAdWithoutActivity (string param);

		void showAd (string param);

		void showTest (string str);
	}
}
