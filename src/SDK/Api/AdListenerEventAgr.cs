/*
 * Event data for interstitial callbacks. InterstitialAdControl always sets adsType to an empty
 * string, and fills error only on failures.
 */
using System;
using UnityEngine;

namespace SDK.Api
{
    public class AdListenerEventAgr : EventArgs
    {
        public AdListenerEventAgr()
        {

        }
		
		
		
		public string adsType
		{
			get;set;
		}
        public string param
		{
			get;set;
		}
		
		public string error
		{
			get;set;
		}
		
    }
}
