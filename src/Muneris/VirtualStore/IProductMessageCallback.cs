/*
 * Receives each ProductMessage; it shares the virtual store Unity handler class with the purchase,
 * subscription and store query callbacks.
 */
using Muneris.VirtualStore;

namespace Muneris.VirtualStore
{
	#region IProductMessageCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.ProductMunerisMessageCallbackProxy",
		IosProxyClass = "MunerisUnityProductMessageCallbackProxy")]
	public interface IProductMessageCallback : IMunerisCallback
	{
		void OnProductMessageReceive ( ProductMessage productMessage );
	}
	#endregion
}
