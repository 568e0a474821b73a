/*
 * SDKClient that answers every call with a Debug.Log line, so nothing is started, loaded or shown.
 * The stored ISDKListener is never called, so SDKControl.onFinish does not fire with this client.
 */
using System;
using UnityEngine;

namespace SDK.Common
{
    internal class DummyClient : SDKClient
    {

        private ISDKListener listener;
        public DummyClient(ISDKListener listener)
        {
            this.listener = listener;
            Debug.Log("Created DummyClient");
        }
        public void startSDK()
        {
            Debug.Log("Dummy start SDK");
        }

        public void exitApp()
        {
            Debug.Log("Dummy exit App");
        }
		
		


        public void showTest(string str)
        {

            Debug.Log("Dummy show Test :  " + str);
        }

		
		public void showExitAds()
		{
			Debug.Log("Dummy Show exit ads");	
		}
		
		
		public void loadExitAds()
        {
            Debug.Log("Dummy Load exit ads");
        }

        public bool isExitAdLoaded()
        {
            Debug.Log("Dummy Load exit ads false !");
            // Always reports no exit ad, so back-key handlers take their fallback branch.
            // DemoScript then shows a test message, and MenuDemoControl toggles MoreGameQuit or
            // quits.
            return false;
        }

      


        public void setDefaultAds(string param, string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            
            // Only param, type and the ids are logged. The numeric settings are ignored.
            Debug.Log("Dummy Set Ads Default With Param: " + param + " type: " + type + " ids: " + idads);
        }
		
		public void setDefaultAdsAllParam(string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {

            Debug.Log("Dummy Set Ads Default With All Param- Type= " + type + " ids: " + idads);
        }
    }
}
