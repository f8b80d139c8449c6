/*
 * Parameterless notification that the opt-out setting changed; it uses the same Unity handler
 * class as the launch and access-denied callbacks.
 */
namespace Muneris
{
	#region IOptOutChangeCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.AppUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.core.optout.OptOutChangeCallbackProxy",
		IosProxyClass = "MunerisUnityOptOutChangeCallbackProxy")]
	public interface IOptOutChangeCallback : IMunerisCallback
	{
		void OnOptOutChange ();
	}
	#endregion
}
