/*
 * Callbacks for a plus-one button: load passes the PlusOneButton object, click passes nothing; the
 * attribute gives its Unity handler and Android proxy class names.
 */
namespace Muneris.GooglePlus
{
	#region IGooglePlusOneButtonCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.GooglePlus.GooglePlusUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.googleplus.GooglePlusOneButtonCallbackProxy",
		IosProxyClass = "")]
	public interface IGooglePlusOneButtonCallback : IMunerisCallback
	{
		void OnGooglePlusOneButtonLoad ( PlusOneButton plusOneButton );
		void OnGooglePlusOneButtonClick ();
	}
	#endregion
}
