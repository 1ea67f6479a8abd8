/*
 * Callback that hands an activity's request code and result code to the leaderboard side.
 */
namespace SDK.Common
{
	internal interface ILBListener
	{
		void OnActivityResult (int requestCode, int resultCode);
	}
}
