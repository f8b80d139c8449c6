/*
 * Login and logout notifications for a Facebook session, each carrying a FacebookSessionException
 * argument, routed through the same Unity handler class as the API and dialog callbacks.
 */
namespace Muneris.Facebook
{
	#region IFacebookSessionCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.Facebook.FacebookUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.facebook.FacebookSessionCallbackProxy",
		IosProxyClass = "MunerisUnityFacebookSessionCallbackProxy")]
	public interface IFacebookSessionCallback : IMunerisCallback
	{
		void OnFacebookLogin ( FacebookSessionException exception );
		void OnFacebookLogout ( FacebookSessionException exception );
	}
	#endregion
}
