/*
 * Reports a subscription check with a list of ProductPackages and a VirtualStoreException, routed
 * through the shared virtual store Unity handler.
 */
using System.Collections.Generic;
using Muneris.VirtualStore;

namespace Muneris.VirtualStore
{
	#region ISubscriptionStatusCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.SubscriptionStatusCallbackProxy",
		IosProxyClass = "MunerisUnitySubscriptionStatusCallbackProxy")]
	public interface ISubscriptionStatusCallback : IMunerisCallback
	{
		void OnSubscriptionCheck ( List<ProductPackage> productPackages, VirtualStoreException exception );
	}
	#endregion
}
