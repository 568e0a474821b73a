/*
 * Bridges Java ad callbacks to an IAdListener. AndroidJavaProxy dispatches calls by method name,
 * so onLoaded, onError and onDismissed must keep these exact names and parameter lists to be
 * reached.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
    internal class AdListener : AndroidJavaProxy
    {
        private IAdListener listener;

        internal AdListener(IAdListener listener) : base(Utils.AdsListenerClassName)
        {
            this.listener = listener;
        }

        void onLoaded(string param)
        {
            listener.onLoaded(param);
        }

        void onError(string param, string error)
        {
            listener.onError(param, error);
        }

        void onDismissed(string param)
        {
            listener.onDismissed(param);
        }
    }
}
