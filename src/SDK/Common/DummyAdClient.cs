/*
 * Interstitial client that answers each call by writing a Debug.Log line instead of reaching Java.
 * No ad is ever loaded or shown.
 */
using UnityEngine;

namespace SDK.Common
{
    internal class DummyAdClient : IntertitialAdClient
    {
        private IAdListener listener;
        public DummyAdClient(IAdListener listener)
        {
            // No method here invokes the stored listener, so InterstitialAdControl raises none of
            // its events with this client.
            this.listener = listener;
            Debug.Log("Created DummyAdClient");
        }

        public void setAdListener()
        {
            Debug.Log("Dummy set ads listener");
        }

        public void loadAds(string param)
        {
            Debug.Log("Dummy load ad with activity, param = " + param);
        }

        public void loadAndShowAds(string param)
        {
            Debug.Log("Dummy load & show ad with activity, param = " + param);
        }

        public void showAds(string param)
        {
            Debug.Log("Dummy show ad with activity, param = " + param);
        }
		
        public void showTest(string str)
        {

            Debug.Log("Dummy " + str);
        }
        public void addDeviceTest(string str)
        {

            Debug.Log("Dummy add device test " + str);
        }
    }

}
