/*
 * Parameterless notification that access was denied, bound by the attribute to the same Unity
 * handler as the launch and opt-out callbacks.
 */
namespace Muneris
{
	#region IUnauthorizedAccessCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.AppUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.core.app.UnauthorizedAccessCallbackProxy",
		IosProxyClass = "MunerisUnityUnauthorizedAccessCallbackProxy")]
	public interface IUnauthorizedAccessCallback : IMunerisCallback
	{
		void OnAccessDeny ();
	}
	#endregion
}
