/*
 * Declares how to set a listener and load or show ads by a parameter string, plus two test calls.
 */
namespace SDK.Common
{
internal interface IntertitialAdClient
    	{
		void setAdListener();
		void loadAds(string param);
        	void loadAndShowAds(string param);
        	void showAds(string param);
		void showTest(string str);
		void addDeviceTest(string str);
    }
}
