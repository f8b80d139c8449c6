/*
 * Receives each PushMessage; it shares its Unity handler class with the push registration callback
 * but has its own platform proxies.
 */
namespace Muneris.PushNotification
{
	#region IPushMessageCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.PushNotification.PushNotificationUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.pushnotification.PushMessageCallbackProxy",
		IosProxyClass = "MunerisUnityPushMessageCallbackProxy")]
	public interface IPushMessageCallback : IMunerisCallback
	{
		void OnPushMessageReceive ( PushMessage pushMessage );
	}
	#endregion
}
