/*
 * Single-method callback handed a NewAppVersion object; the attribute binds it by name to a Unity
 * handler class and to Android and iOS proxies.
 */
namespace Muneris.AppVersionCheck
{
	#region IAppVersionCheckCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.AppVersionCheck.AppVersionCheckUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.appversioncheck.AppVersionCheckCallbackProxy",
		IosProxyClass = "MunerisUnityAppVersionCallbackProxy")]
	public interface IAppVersionCheckCallback : IMunerisCallback
	{
		void OnNewVersionAvailable ( NewAppVersion newAppVersion );
	}
	#endregion
}
