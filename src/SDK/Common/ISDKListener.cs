/*
 * Declares callbacks for finishing, with an integer and a string, or for an error.
 */
namespace SDK.Common
{
internal interface ISDKListener
	{
		void onFinish(int intfinish, string str);
		void onError(string str);
	}
}
