/*
 * Android interstitial client that forwards each request to static Java methods, reusing the Unity
 * activity looked up once at construction. The load and show calls pass the placement param first
 * and the activity second, while showTest passes the activity first; each order must match its
 * Java signature. The IAdListener given here reaches Java only when setAdListener wraps it in an
 * AdListener proxy.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
    internal class AndroidInterstitialAdClient : IntertitialAdClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass ads;
        private AndroidJavaClass adSetting;
        private IAdListener listener;

        public AndroidInterstitialAdClient(IAdListener listener)
        {
            this.listener = listener;
            AndroidJavaClass playerClass = new AndroidJavaClass(Utils.UnityActivityClassName);
            activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
            ads = new AndroidJavaClass(Utils.AdsClassName);
            adSetting = new AndroidJavaClass(Utils.AdSettingClassName);
        }

        public void setAdListener()
        {
            ads.CallStatic("setAdListener", new AdListener(listener));
        }

        public void loadAds(string param)
        {
            ads.CallStatic("loadAds", param, activity);
        }

        public void loadAndShowAds(string param)
        {
            ads.CallStatic("loadAndShowAds", param, activity);
        }

        public void showAds(string param)
        {
            ads.CallStatic("showAds", param, activity);
        }

        public void showTest(string str)
        {
            ads.CallStatic("showTest", activity, str);
        }

        public void addDeviceTest(string str)
        {
            // Calls a separate settings class rather than the ads class.
            adSetting.CallStatic("addTestDevice", str);
        }
    }
}
