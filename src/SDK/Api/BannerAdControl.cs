/*
 * Public banner wrapper that gets its platform client from SDKClientFactory at construction and
 * passes show and hide calls straight through to it.
 */
using UnityEngine;

using SDK.Common;

namespace SDK.Api
{
    public class BannerAdControl
    {


        private BannerAdClient client;
        public BannerAdControl()
        {
            client = SDKClientFactory.GetIAdBannerClient();

        }

        public void showBanner(int position)
        {

            client.showBanner(position);

        }


        public void hideBanner()
        {

            client.hideBanner();

        }

    }
}
