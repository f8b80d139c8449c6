/*
 * Distinguishes consumable, non-consumable and subscription products in the virtual store.
 */
namespace Muneris.VirtualStore
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
		Subscription
	}
}
