/*
 * Forwards leaderboard calls to the client made by SDKClientFactory, with itself as the listener.
 * Two methods differ only in case. onActivityResult sends an activity result to the client.
 * OnActivityResult is the listener callback that raises LBOnActivityResult.
 */
using System;
using SDK.Common;

namespace SDK.Api
{
    /// <summary>
    /// Leaderboard sign-in, scores and display; activity results from the native side are raised
    /// as LBOnActivityResult.
    /// </summary>
    public class LBControl : ILBListener
    {
        private LBClient client;

        public event EventHandler<LBListenerEventAgr> LBOnActivityResult;

        public LBControl()
        {
            this.client = SDKClientFactory.GetILBClient(this);
        }

        public void signin()
        {
            this.client.signin();
        }

        public void showLeaderboard(string leaderboardID)
        {
            this.client.showLeaderboard(leaderboardID);
        }

        public void submitScore(string leaderboardID, int score)
        {
            this.client.submitScore(leaderboardID, score);
        }

        public void onActivityResult(int requestCode, int resultCode)
        {
            this.client.onActivityResult(requestCode, resultCode);
        }

        public void OnActivityResult(int requestCode, int resultCode)
        {
            if (this.LBOnActivityResult != null)
            {
                // The result code goes into requestResult. Without subscribers nothing happens.
                this.LBOnActivityResult(this, new LBListenerEventAgr { requestCode = requestCode, requestResult = resultCode });
            }
        }
    }
}
