/*
 * Lifecycle callbacks for a takeover request: start, loaded, dismiss, fail with a
 * TakeoverException, and request end. Each is given the TakeoverEvent it concerns, and all are
 * routed through one Unity handler class.
 */
namespace Muneris.Takeover
{
	#region ITakeoverCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.Takeover.TakeoverUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.takeover.TakeoverCallbackProxy",
		IosProxyClass = "MunerisUnityTakeoverCallbackProxy")]
	public interface ITakeoverCallback : IMunerisCallback
	{
		void OnTakeoverRequestStart ( TakeoverEvent takeoverEvent );

		void OnTakeoverLoaded ( TakeoverEvent takeoverEvent );

		void OnTakeoverDismiss ( TakeoverEvent takeoverEvent );
		
		void OnTakeoverFail ( TakeoverEvent takeoverEvent, TakeoverException exception );

		void OnTakeoveRequestEnd ( TakeoverEvent takeoverEvent );
	}
	#endregion
}
