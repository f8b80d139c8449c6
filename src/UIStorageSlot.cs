using UnityEngine;

/// <summary>
/// Script added to the list of item slots in the inventory.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	public int slot;

	// What inventory slot does this item belong to?
	protected override InvGameItem observedItem	{ get { return (storage != null) ? storage.GetItem(slot) : null; } }

	/// <summary>
	/// ItemSlot class calls this function to determine if this slot can receive the item.
	/// </summary>

	override protected InvGameItem Replace (InvGameItem item)
	{
		// With no storage assigned, the item is handed back unchanged, so the slot does not take
		// it.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
