/*
 * Public SDK facade whose methods each forward to an SDKClient from SDKClientFactory. It also
 * listens for that client's startup results and re-raises them as onFinish and onError. splControl
 * creates one instance, stores it in ConstantSdk.sdkControl, configures default ads and then calls
 * startSDK. Later scenes use the same instance for exit ads.
 */
using System;
using SDK.Common;
using UnityEngine;


namespace SDK.Api
{
    public class SDKControl : ISDKListener
    {

        SDKClient client;

        /// <summary>
        /// Empty default handlers let the callbacks raise these events without a null check.
        /// </summary>
        public event EventHandler<EventArgs> onFinish = delegate (object a, EventArgs x) { };
        public event EventHandler<EventArgs> onError = delegate (object a, EventArgs x) { };


        public SDKControl()
        {
            client = SDKClientFactory.GetISDKClient(this);
        }

        public void startSDK()
        {

            client.startSDK();
        }

        public void exitApp()
        {

            client.exitApp();
        }

        public void showTest(string str)
        {

            client.showTest(str);
        }

		public void showExitAds()
		{
			
			client.showExitAds();
		}
		
		public void loadExitAds()
        {
            client.loadExitAds();
        }
		
		public bool isExitAdsLoad()
        {
			return client.isExitAdLoaded();
        }
		
		/// <summary>
		/// param,
		/// 1 = "start_app"
        /// 2 = "replay_game"
        /// 3 = "go_to_menu"
        /// 4 = "game_over"
        /// 5 = "full_play_over"
        /// 
        /// type,
		/// Admob= “admob”,
        /// Facebook = “fb”,
        /// </summary>
        public void setDefaultAds(string param, string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {

            client.setDefaultAds(param, type, idads, first, next, freAds, freBottomAds, back, color);
        }
		
		public void setDefaultAdsAllParam(string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {

            client.setDefaultAdsAllParam(type, idads, first, next, freAds, freBottomAds, back, color);
        }

        // callback

        void ISDKListener.onFinish(int intfinish, string str)
        {
            // The finish code and message are dropped, so subscribers learn only that startup
            // finished.
            onFinish(this, EventArgs.Empty);
        }

        void ISDKListener.onError(string str)
        {
            // The error text is dropped as well, and EventArgs.Empty is sent.
            onError(this, EventArgs.Empty);
        }
    }
}
