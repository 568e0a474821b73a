/*
 * Splash-scene setup that creates the shared SDKControl, sets default ad units, starts the SDK and
 * then moves to scene 1. If the SDK reports finish, it requests an interstitial and an exit ad and
 * loads the scene after 0.7 s. Otherwise a fallback coroutine loads the scene after 6 s.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

using SDK.Api;
using SDK.Common;




public class splControl : MonoBehaviour {


    public InterstitialAdControl interAdControl;

    IEnumerator networkErrorRoutine;

    void Awake()
    {

        // Must run before any scene whose back-key handler reads ConstantSdk.sdkControl.
        ConstantSdk.sdkControl = new SDKControl();


        ConstantSdk.sdkControl.setDefaultAdsAllParam("fb","YOUR_FB_PLACEMENT_ID", 1, 1, 30, 0, 0, 0);
        ConstantSdk.sdkControl.setDefaultAds("default", "admob", "YOUR_ADMOB_INTERSTITIAL_ID", 1, 1, 0, 0, 0, 0);
        ConstantSdk.sdkControl.setDefaultAds("default_banner", "admob", "YOUR_ADMOB_BANNER_ID", 1, 1, 0, 0, 0, 0);


        // add event
        ConstantSdk.sdkControl.onFinish +=
            new EventHandler<EventArgs>(this.HandleOnFinish);

        
        // The onFinish handler is attached before this call, so it is already in place whenever
        // startup reports finish.
        ConstantSdk.sdkControl.startSDK();

        // interAd
        interAdControl = new InterstitialAdControl();

        // Keeping the enumerator lets HandleOnFinish stop this exact coroutine instance.
        networkErrorRoutine = RunGameonNetWorkError();
        StartCoroutine(networkErrorRoutine);


    }


    void Start()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        }
    }

    IEnumerator RunGameonNetWorkError()
    {
       
        yield return new WaitForSeconds(6f);
        SceneManager.LoadScene(1);

    }

    IEnumerator StartGame()
    {

        yield return new WaitForSeconds(0.7f);
        SceneManager.LoadScene(1);

    }

    public void HandleOnFinish(System.Object sender, EventArgs args)
    {
		
		
        interAdControl.loadAndShowAds("start_app");
		ConstantSdk.sdkControl.loadExitAds();
		
        // Stops the 6-second fallback so that scene 1 is not loaded twice.
        StopCoroutine(networkErrorRoutine);
        StartCoroutine(StartGame());
    }

}
