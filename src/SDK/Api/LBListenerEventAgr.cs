using System;

namespace SDK.Api
{
    /// <summary>
    /// An activity's request code and result, as the leaderboard's native side reports them.
    /// </summary>
    public class LBListenerEventAgr : EventArgs
    {
        public int requestCode;
        public int requestResult;
    }
}
