/*
 * Banner client that logs show and hide requests with Debug.Log and displays nothing. showBanner
 * includes the position in its message.
 */
using UnityEngine;

namespace SDK.Common
{
    internal class DummyBannerAdClient : BannerAdClient
    {


        public DummyBannerAdClient()
        {
            Debug.Log("Created DummyBannerAdClient");
        }


        public void showBanner(int position)
        {
            Debug.Log("Show Banner Ads with activity, position = " + position);
        }



        public void hideBanner()
        {
            Debug.Log("Dummy Hide Banner");
        }

    }
}
