/*
 * Leaderboard and achievement client contract. It covers init, connect and sign-in state, showing
 * leaderboards and achievements, unlocking or incrementing an achievement, submitting a score to a
 * leaderboard ID, and forwarding activity result codes.
 */
namespace SDK.Common
{
	internal interface LBClient
	{
		void init ();

		void connect ();

		void disConnect ();

		void signin ();

		void signout ();

		bool isSignedIn ();

		void showAllLeaderboards ();

		void showLeaderboard (string leaderboardID);

		void showAchievements ();

		void unlockAchievement (string achievementID);

		void incrementAchievement (string achievementID, int score);

		void submitScore (string leaderboardID, int score);

		void onActivityResult (int requestCode, int resultCode);

		void showTest (string str);
	}
}
