/*
 * Declares callbacks for an ad that loaded, failed with an error, or was dismissed.
 */
namespace SDK.Common
{
internal interface IAdListener
	{
		void onLoaded(string param);
		void onError(string param, string error);
		void onDismissed(string param);
	}
}
