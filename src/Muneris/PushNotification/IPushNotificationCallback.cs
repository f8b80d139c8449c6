/*
 * Reports push registration results for Google register and unregister, and Apple register, each
 * with the registration id string and an exception. Both Google calls share
 * GooglePushRegistrationException, while Apple uses its own exception type.
 */
namespace Muneris.PushNotification
{
	#region IPushNotificationCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.PushNotification.PushNotificationUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.pushnotification.GooglePushNotificationCallbackProxy",
		IosProxyClass = "MunerisUnityPushNotificationCallbackProxy")]
	public interface IPushNotificationCallback : IMunerisCallback
	{
		void OnGooglePushRegister ( string registrationId, GooglePushRegistrationException e );
		void OnGooglePushUnregister ( string registrationId, GooglePushRegistrationException e );
		void OnApplePushRegister ( string registrationId, ApplePushRegistrationException e );
	}
	#endregion
}
