/*
 * Demo scene script that drives banner and interstitial ads through the SDK.Api wrappers and
 * handles the back key. Start builds both controls and registers the interstitial listener before
 * any button can request an ad. The back-key branch reads ConstantSdk.sdkControl, so splControl
 * must already have set it.
 */
using UnityEngine;
using UnityEngine.UI;



using SDK.Api;
using SDK.Common;

public class DemoScript : MonoBehaviour
{
	
	static int countPlay = 0;
	
	static SDKControl sdkControl = null;

    private InterstitialAdControl interAdControl;
    private BannerAdControl bannerAd;
	
	private bool isLoadedPlayGame = false;

	
	int countbanner = 0;
	// Use this for initialization
	void Start () 
	{



        bannerAd = new BannerAdControl();

        interAdControl = new InterstitialAdControl();
        // Hands the listener proxy to the Android side. The AdLoaded handler on the next line is
        // reached only through this registration.
        interAdControl.setAdListener();
        interAdControl.AdLoaded +=
                        new System.EventHandler<AdListenerEventAgr>(this.HandleAdLoaded);

	}
	
	// Update is called once per frame
	void Update () 
	{
	
		
		// Back
		if (Input.GetKeyDown(KeyCode.Escape))
		{
            if (ConstantSdk.sdkControl.isExitAdsLoad())
            {
                ConstantSdk.sdkControl.showExitAds();
            }
            else
            {
				ConstantSdk.sdkControl.showTest("Khong load dc exit ads");
            }
		}
	}
	
	

    // PlayGame
	public void gamePlayOnclick()
	{

        interAdControl.loadAndShowAds("game_over");	
		
	}



    public void ShowBanner()
    {
        // Each call passes the next count as the position, so the first click passes 1, the second
        // 2, and so on.
        countbanner++;

        bannerAd.showBanner(countbanner);
    }

	public void HandleAdLoaded(object sender, AdListenerEventAgr args)
    {

    }

    public void HandleAdError(object sender, AdListenerEventAgr args)
    {

    }

    public void HandleAdDismissed(object sender, AdListenerEventAgr args)
    {

    }



}
