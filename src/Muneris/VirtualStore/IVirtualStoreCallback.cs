/*
 * Store catalogue query results: one call receives a list of Products, the other a list of
 * ProductPackages, each alongside a VirtualStoreException. The attribute binds the interface to
 * the shared virtual store Unity handler.
 */
using System.Collections.Generic;
using Muneris.VirtualStore;

namespace Muneris.VirtualStore
{
	#region IVirtualStoreCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.VirtualStoreCallbackProxy",
		IosProxyClass = "MunerisUnityVirtualStoreCallbackProxy")]
	public interface IVirtualStoreCallback : IMunerisCallback
	{
		#region VirtualStore
		void OnProductsQuery ( List<Product> products, VirtualStoreException exception );
		void OnProductPackagesQuery ( List<ProductPackage> productPackages, VirtualStoreException exception );
		#endregion
	}
	#endregion
}
