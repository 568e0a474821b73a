/*
 * Receives the Java request-listener callbacks by method name through AndroidJavaProxy. It
 * forwards onFinish and onError, with their arguments, to the ISDKListener given at construction.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
    internal class SDKListener : AndroidJavaProxy
    {
        private ISDKListener listener;

        internal SDKListener(ISDKListener listener) : base(Utils.SDKListenerClassName)
        {
            this.listener = listener;
        }

        void onFinish(int intfinish, string str)
        {
            listener.onFinish(intfinish, str);
        }

        void onError(string str)
        {
            listener.onError(str);
        }
    }
}
