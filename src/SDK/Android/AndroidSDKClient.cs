/*
 * Android SDKClient that forwards startup, exit ads, back handling and default ad configuration to
 * static methods on either the Java SDK class or the ads class. The constructor reads the activity
 * once from UnityPlayer.currentActivity, and every call that needs it reuses that value. Startup
 * results come back through an SDKListener proxy that wraps the given ISDKListener.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
    internal class AndroidSDKClient : SDKClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass sdk;
        private AndroidJavaClass ads;
        private ISDKListener listener;

        public AndroidSDKClient(ISDKListener listener)
        {
            this.listener = listener;
            AndroidJavaClass playerClass = new AndroidJavaClass(Utils.UnityActivityClassName);
            activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
            sdk = new AndroidJavaClass(Utils.SDKClassName);
            ads = new AndroidJavaClass(Utils.AdsClassName);
        }

        public void startSDK()
        {
            // The proxy passed here is the only route by which onFinish and onError reach
            // SDKControl.
            sdk.CallStatic("a", activity, 5, new SDKListener(listener));
        }

        public void exitApp()
        {
            ads.CallStatic("onBackPress", activity);
        }

        public void showTest(string str)
        {
            ads.CallStatic("showTest", activity, str);
        }

        public void showExitAds()
        {
            ads.CallStatic("showExitAds", activity);
        }

        public void loadExitAds()
        {
            ads.CallStatic("loadExitAds", activity);
        }

        public bool isExitAdLoaded()
        {
            // Called with no arguments, not even the activity.
            return ads.CallStatic<bool>("isExitAdLoaded");
        }

        public void setDefaultAds(string param, string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            ads.CallStatic("setDefaultAds", activity, param, type, idads, first, next, freAds, freBottomAds, back, color);
        }

        public void setDefaultAdsAllParam(string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            // Uses the same Java method name as setDefaultAds but omits the param argument. The
            // different argument count decides which Java signature is matched.
            ads.CallStatic("setDefaultAds", activity, type, idads, first, next, freAds, freBottomAds, back, color);
        }
    }
}
