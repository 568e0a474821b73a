// Stand-in for the Android Java side that src/SDK/Android reaches through AndroidJavaClass: Unity's player
// activity, the ad SDK's classes (a.a.B, a.a.AdConfig) and Facebook's AdSettings, under their Java names.
// No ad service is reached and no ad is drawn: each keeps what it is given, prints what it did, and calls
// back through the AndroidJavaProxy on a later frame, as Java does.
using System.Collections.Generic;
using UnityEngine;
using Stubs;

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        public static AndroidJavaObject currentActivity = new AndroidJavaObject();
    }
}

namespace com.facebook.ads
{
    public static class AdSettings
    {
        public static readonly List<string> testDevices = new();

        public static void addTestDevice(string deviceId)
        {
            testDevices.Add(deviceId);
            Host.Print("AdSettings: test device " + deviceId);
        }
    }
}

namespace a.a
{
    /// <summary>
    /// The ad SDK's start: the listener hears onFinish, or onError while the host has the network off.
    /// </summary>
    public static class B
    {
        public static void a(AndroidJavaObject activity, int code, AndroidJavaProxy listener)
        {
            Host.Print("SDK: started with " + AdConfig.settings.Count + " ad settings");
            Host.Later(null, 0, () =>
            {
                if (Host.NetworkOff)
                    listener.Invoke("onError", new object[] { "network unreachable" });
                else
                    listener.Invoke("onFinish", new object[] { code, "finished" });
            });
        }
    }

    public static class AdConfig
    {
        // "type id" by placement; the key "" holds the settings for every placement.
        public static readonly Dictionary<string, string> settings = new();
        public static readonly HashSet<string> loaded = new();
        public static AndroidJavaProxy listener;
        public static bool bannerShown, exitLoaded;
        public static int bannerPosition;

        public static void setDefaultAds(AndroidJavaObject activity, string param, string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            settings[param] = type + " " + idads;
            Host.Print("AdConfig: placement '" + param + "' uses " + settings[param]);
        }

        public static void setDefaultAds(AndroidJavaObject activity, string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color) =>
            setDefaultAds(activity, "", type, idads, first, next, freAds, freBottomAds, back, color);

        public static void setAdListener(AndroidJavaProxy adListener)
        {
            listener = adListener;
            Host.Print("AdConfig: ad listener set");
        }

        public static void loadAds(string param, AndroidJavaObject activity)
        {
            loaded.Add(param);
            Host.Print("AdConfig: loaded '" + param + "' from " + (settings.GetValueOrDefault(param) ?? settings.GetValueOrDefault("")));
            Tell("onLoaded", param);
        }

        public static void showAds(string param, AndroidJavaObject activity)
        {
            if (loaded.Remove(param))
            {
                Host.Print("AdConfig: showed '" + param + "'");
                Tell("onDismissed", param);
            }
            else
            {
                Host.Print("AdConfig: no '" + param + "' ad loaded");
                Tell("onError", param, "no ad loaded");
            }
        }

        public static void loadAndShowAds(string param, AndroidJavaObject activity)
        {
            loadAds(param, activity);
            showAds(param, activity);
        }

        public static void showBanner(AndroidJavaObject activity, int position)
        {
            (bannerShown, bannerPosition) = (true, position);
            Host.Print("AdConfig: banner shown at " + position);
        }

        public static void hideBanner(AndroidJavaObject activity)
        {
            bannerShown = false;
            Host.Print("AdConfig: banner hidden");
        }

        public static void loadExitAds(AndroidJavaObject activity)
        {
            exitLoaded = true;
            Host.Print("AdConfig: exit ad loaded");
        }

        public static bool isExitAdLoaded() => exitLoaded;

        public static void showExitAds(AndroidJavaObject activity)
        {
            Host.Print(exitLoaded ? "AdConfig: exit ad shown" : "AdConfig: no exit ad loaded");
            exitLoaded = false;
        }

        public static void onBackPress(AndroidJavaObject activity) => Application.Quit();

        // A printed line stands for the toast.
        public static void showTest(AndroidJavaObject activity, string text) => Host.Print("Toast: " + text);

        static void Tell(string method, params object[] args) => Host.Later(null, 0, () => listener?.Invoke(method, args));
    }
}
