/*
 * Receives a named app event with its arguments in an untyped Hashtable; the attribute names its
 * Unity handler and its Android and iOS proxies.
 */
using System.Collections;

namespace Muneris.AppEvent
{
	#region IAppEventCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.AppEvent.AppEventUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.appevent.AppEventCallbackProxy",
		IosProxyClass = "MunerisUnityAppEventCallbackProxy")]
	public interface IAppEventCallback : IMunerisCallback
	{
		void OnEvent ( string eventName, Hashtable args );
	}
	#endregion
}
