/*
 * HTTP verb choices and a callback for API responses, which receives a graph object Hashtable, a
 * cargo Hashtable and a FacebookApiException together in one call.
 */
using System.Collections;

namespace Muneris.Facebook
{
	#region Interface/Enums
	public enum HttpMethod
	{
		GET,
		POST,
		DELETE
	}
	#endregion
	#region IFacebookApiCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.Facebook.FacebookUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.facebook.FacebookApiCallbackProxy",
		IosProxyClass = "MunerisUnityFacebookApiCallbackProxy")]
	public interface IFacebookApiCallback : IMunerisCallback
	{
		void OnFacebookApiRespond ( Hashtable graphObject, Hashtable cargo, FacebookApiException exception );
	}
	#endregion
}
