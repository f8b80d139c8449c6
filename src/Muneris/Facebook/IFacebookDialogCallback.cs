/*
 * Callback for dialog results, handed the response and cargo as Hashtables plus a
 * FacebookDialogException; it shares its Unity handler class with the other Facebook callbacks.
 */
using System.Collections;

namespace Muneris.Facebook
{
	#region IFacebookDialogCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.Facebook.FacebookUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.facebook.FacebookDialogCallbackProxy",
		IosProxyClass = "MunerisUnityFacebookDialogCallbackProxy")]
	public interface IFacebookDialogCallback : IMunerisCallback
	{
		void OnFacebookDialogRespond ( Hashtable response, Hashtable cargo, FacebookDialogException exception );
	}
	#endregion
}
