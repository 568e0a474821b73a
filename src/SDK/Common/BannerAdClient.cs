/*
 * Declares a banner client that shows a banner at a position or hides it.
 */
namespace SDK.Common
{
internal interface BannerAdClient
	{
		void showBanner(int position);
		void hideBanner();
	}
}
