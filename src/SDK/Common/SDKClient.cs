/*
 * Declares the SDK client's operations: start the SDK, exit the app, load, check and show an exit
 * ad, and set default ad values. setDefaultAds takes a leading param that setDefaultAdsAllParam
 * omits.
 */
namespace SDK.Common
{
internal interface SDKClient
    {
	void startSDK();
	void exitApp();
	void showTest(string str);
	void showExitAds();
	void loadExitAds();
	bool isExitAdLoaded();
	void setDefaultAds(string param, string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color);
	void setDefaultAdsAllParam(string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color);
    }
}
