/*
 * Callbacks an ad client raises when an ad opens, fails with an error, or is dismissed, each
 * tagged with its ad type and param.
 */
namespace SDK.Common
{
	internal interface IAdListener
	{
		void OnOpendListener (string adsType, string param);

		void OnFailedListener (string adsType, string param, string error);

		void OnDismissListener (string adsType, string param);
	}
}
