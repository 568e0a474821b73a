/*
 * Fully qualified Java class names used to build AndroidJavaClass handles and AndroidJavaProxy
 * interfaces. Each name must match its Java class exactly.
 */
namespace SDK.Android
{
    internal class Utils
    {
        public const string SDKClassName = "a.a.B";
        public const string AdsClassName = "a.a.AdConfig";
        public const string AdsListenerClassName = "a.a.AdsListener";
        public const string SDKListenerClassName = "a.a.RequestListener";
        public const string AdSettingClassName = "com.facebook.ads.AdSettings";
        public const string UnityActivityClassName = "com.unity3d.player.UnityPlayer";
    }
}
