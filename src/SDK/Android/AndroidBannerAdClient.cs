/*
 * Android banner client that forwards show and hide to static methods of the Java ads class. It
 * passes the current Unity activity, which the constructor captures once.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
    internal class AndroidBannerAdClient : BannerAdClient
    {
        private AndroidJavaObject activity;
        private AndroidJavaClass ads;

        public AndroidBannerAdClient()
        {
            AndroidJavaClass playerClass = new AndroidJavaClass(Utils.UnityActivityClassName);
            activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
            ads = new AndroidJavaClass(Utils.AdsClassName);
        }

        void BannerAdClient.showBanner(int position)
        {
            // The argument order, activity first and position second, must match the Java method's
            // signature.
            ads.CallStatic("showBanner", activity, position);
        }

        void BannerAdClient.hideBanner()
        {
            ads.CallStatic("hideBanner", activity);
        }
    }
}
