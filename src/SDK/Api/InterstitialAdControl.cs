/*
 * Public interstitial API whose request methods forward to a platform client obtained from
 * SDKClientFactory. The class is itself the IAdListener that the client reports to. Each callback
 * builds a fresh AdListenerEventAgr and raises AdLoaded, AdError or AdDismissed with this instance
 * as sender. On Android, setAdListener must run first, because that is where the listener proxy is
 * registered.
 */
using System;
using UnityEngine;

using SDK.Common;

namespace SDK.Api
{
    public class InterstitialAdControl : IAdListener
    {

        /// <summary>
        /// Starting each event with an empty delegate lets the callbacks raise it without a null
        /// check when nobody has subscribed.
        /// </summary>
        public event EventHandler<AdListenerEventAgr> AdLoaded = delegate { };
        public event EventHandler<AdListenerEventAgr> AdError = delegate { };
        public event EventHandler<AdListenerEventAgr> AdDismissed = delegate { };



        private IntertitialAdClient client;


		
        public InterstitialAdControl()
        {

            // Passing this during construction works because the client constructors only store
            // the reference.
            client = SDKClientFactory.GetIAdClient(this);

        }

        public void setAdListener()
        {
            client.setAdListener();
        }

        public void loadAds(string param)
        {
            client.loadAds(param);
        }

        public void loadAndShowAds(string param)
        {
            client.loadAndShowAds(param);
        }

        public void showAds(string param)
        {
            client.showAds(param);
        }
		
		
		      public void showTest(string str)
        {

            client.showTest(str);
        }
        public void addDeviceTest(string str)
        {

            client.addDeviceTest(str);
        }


        // callback

        void IAdListener.onLoaded(string param1)
        {
            AdListenerEventAgr adel = new AdListenerEventAgr();
			adel.adsType = string.Empty;
            adel.param = param1;
            adel.error = string.Empty;
            AdLoaded(this, adel);

        }

        void IAdListener.onError(string param1, string error1)
        {
            AdListenerEventAgr adel = new AdListenerEventAgr();
			adel.adsType = string.Empty;
            adel.param = param1;
            adel.error = error1;
            AdError(this, adel);
        }

        void IAdListener.onDismissed(string param1)
        {
            AdListenerEventAgr adel = new AdListenerEventAgr();
			adel.adsType = string.Empty;
            adel.param = param1;
            adel.error = string.Empty;
            AdDismissed(this, adel);
        }
    }
}
