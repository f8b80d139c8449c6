/*
 * Login and logout notifications for a Google Plus session, each with a
 * GooglePlusSessionException; it shares its Unity handler class with the plus-one button callback.
 */
namespace Muneris.GooglePlus
{
	#region IGooglePlusSessionCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.GooglePlus.GooglePlusUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.googleplus.GooglePlusSessionCallbackProxy",
		IosProxyClass = "MunerisUnityGooglePlusSessionCallbackProxy")]
	public interface IGooglePlusSessionCallback : IMunerisCallback
	{
		void OnGooglePlusLogin ( GooglePlusSessionException exception );
		void OnGooglePlusLogout ( GooglePlusSessionException exception );
	}
	#endregion
}
