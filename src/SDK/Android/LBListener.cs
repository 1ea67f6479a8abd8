/*
 * Java proxy for the listener interface named in Utils; it forwards each activity result's request
 * and result codes to the C# ILBListener.
 */
using UnityEngine;

namespace SDK.Android
{
    class LBListener : AndroidJavaProxy
    {
        private Common.ILBListener listener;

        internal LBListener(Common.ILBListener listener) : base(Utils.UnityLBListenerClassName)
        {
            this.listener = listener;
        }

        void OnActivityResult(int requestCode, int resultCode)
        {
            listener.OnActivityResult(requestCode, resultCode);
        }
    }
}
