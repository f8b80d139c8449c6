/*
 * Reports app state backup and restore results, and conflicts, each keyed by an owner string;
 * backup and restore carry an exception argument, while a conflict carries an AppStateConflict
 * object.
 */
namespace Muneris.AppState
{
	#region IAppStateCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.AppState.AppStateUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.appstate.AppStateCallbackProxy",
		IosProxyClass = "MunerisUnityAppStateCallbackProxy")]
	public interface IAppStateCallback : IMunerisCallback
	{
		void OnAppStateBackup ( string owner, AppStateBackupException exception );
		void OnAppStateRestore ( string owner, AppStateRestoreException exception );
		void OnAppStateConflict ( string owner, AppStateConflict appStateConflict );
	}
	#endregion
}
