using UnityEngine;

/// <summary>
/// Script added to the list of equipment slot in the inventory.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	// What inventory slot does this item belong to?
	protected override InvGameItem observedItem	{ get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// ItemSlot class calls this function to determine if this slot can receive the item.
	/// </summary>

	override protected InvGameItem Replace (InvGameItem item)
	{
		// With no equipment assigned, the item is handed back unchanged, so the slot does not take
		// it.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
