using System;

namespace SDK.Api
{
    /// <summary>
    /// The param that an ad was loaded and shown with.
    /// </summary>
    public class AdListenerEventAgr : EventArgs
    {
        public string param;
    }
}
