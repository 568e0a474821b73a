/*
 * Menu scene controller that shows a banner and handles the back key. On back it shows an exit ad
 * if one is loaded, otherwise toggles MoreGameQuit, otherwise quits. Play starts the game either
 * directly or through a LoadingScenesControll countdown.
 */
using UnityEngine;
using UnityEngine.UI;

using SDK.Api;
using SDK.Common;
public class MenuDemoControl : MonoBehaviour {

	// Use this for initialization
	public string NextScenes;
	public LoadingScenesControll _loading;

    // banner
    private BannerAdControl bannerAd;

    public GameObject MoreGameQuit;


    void Start () 
	{
        // Undoes the pause that Play sets when it hands off to the loading screen.
        Time.timeScale = 1;
        bannerAd = new BannerAdControl();
        // Hides any banner left over from an earlier scene before showing one at position 2.
        bannerAd.hideBanner();
        bannerAd.showBanner(2);
    }

    void Update()
    {

		// Back
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			
            if (ConstantSdk.sdkControl.isExitAdsLoad())
            {
                ConstantSdk.sdkControl.showExitAds();
            }
            else if (MoreGameQuit != null)
            {
                MoreGameQuit.SetActive(!MoreGameQuit.activeInHierarchy);
            }
            else
            {
                Application.Quit();
            }
		}
    }
    public void Play()
	{
		if (_loading == null)
			Application.LoadLevel(NextScenes);
		else
		{
			_loading.NextScenes = NextScenes;
			_loading.gameObject.SetActive(true);
			// Pauses the game. The loading countdown keeps running because it counts with unscaled
			// time.
			Time.timeScale = 0;
		}
	}
	
	public void Rate()
	{
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.mygame");

    }

    public void qqq()
	{
		
		Application.Quit();
	}
}
