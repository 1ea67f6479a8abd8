/*
 * Three parameterless callbacks for the SDK finishing, finishing execution, or reporting an error.
 */
namespace SDK.Common
{
	internal interface ISDKListener
	{
		void OnFinishedListener ();

		void OnFinishedExcuteListener ();

		void OnErrorListener ();
	}
}
