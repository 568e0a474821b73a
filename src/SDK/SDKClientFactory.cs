using SDK.Common;
using SDK.Android;

namespace SDK
{
    /// <summary>
    /// Always builds the Android clients; the Dummy clients are never returned from here.
    /// </summary>
    internal class SDKClientFactory
    {

        /// <summary>
        /// The listener is passed to the client, which hands it to Java on start.
        /// </summary>
        internal static SDKClient GetISDKClient(ISDKListener listener)
        {
            return new AndroidSDKClient(listener);
        }

        internal static IntertitialAdClient GetIAdClient(IAdListener listener)
        {
            return new AndroidInterstitialAdClient(listener);
        }

        internal static BannerAdClient GetIAdBannerClient()
        {
            return new AndroidBannerAdClient();
        }
    }
}
