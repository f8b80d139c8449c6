/*
 * Called on app launch with the last launch time as a long, the total launch count, and whether it
 * is a new day.
 */
namespace Muneris
{
	#region IAppLaunchCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.AppUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.core.app.AppLaunchCallbackProxy",
		IosProxyClass = "MunerisUnityAppLaunchCallbackProxy")]
	public interface IAppLaunchCallback : IMunerisCallback
	{
		void OnAppLaunch ( long lastLaunchTime, int totalLaunches, bool newDay );
	}
	#endregion
}
