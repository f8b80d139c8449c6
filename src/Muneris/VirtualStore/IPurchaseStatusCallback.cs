/*
 * Purchase outcomes for product packages: purchase and defer each pass one ProductPackage, restore
 * passes a list, and all three carry a VirtualStoreException.
 */
using System.Collections.Generic;
using Muneris.VirtualStore;

namespace Muneris.VirtualStore
{
	#region IPurchaseStatusCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.PurchaseStatusCallbackCallbackProxy",
		IosProxyClass = "MunerisUnityPurchaseStatusCallbackProxy")]
	public interface IPurchaseStatusCallback : IMunerisCallback
	{
		void OnProductPackagePurchase ( ProductPackage productPackage, VirtualStoreException exception );
		void OnProductPackageDefer ( ProductPackage productPackage, VirtualStoreException exception );
		/// <summary>
		/// Unlike the other two calls, restore reports a List of packages in a single call.
		/// </summary>
		void OnProductPackageRestore ( List<ProductPackage> productPackages, VirtualStoreException exception );
	}
	#endregion
}
