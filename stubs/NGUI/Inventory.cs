// Stand-in for the UI kit's inventory (items, databases, equipment, storage and item slots): a small
// working replacement written from the inventory scripts in src/, with only what they call.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem {
	public enum Slot { None, Head, Body, Weapon, Shield }

	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 1;
	/// <summary>
	/// The prefab that InvEquipment attaches while the item is worn.
	/// </summary>
	public GameObject attachment;
}

public class InvGameItem {
	public enum Quality { Poor, Plain, Fair, Fine, Good, Great, Rare, Superb, Heroic, Mythic, Ancient, Divine }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem (int id, InvBaseItem baseItem) { this.id = id; this.baseItem = baseItem; }
}

public class InvDatabase : MonoBehaviour {
	static List<InvDatabase> mList = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>
	/// The databases in the scene.
	/// </summary>
	public static List<InvDatabase> list { get { mList.RemoveAll(db => db == null); return mList; } }

	void Awake () { mList.Add(this); }

	/// <summary>
	/// The item at index id of the first database, or null.
	/// </summary>
	public static InvBaseItem FindByID (int id) {
		if (list.Count == 0 || id < 0 || id >= list[0].items.Count) return null;
		return list[0].items[id];
	}
}

public class InvEquipment : MonoBehaviour {
	InvGameItem[] mItems = new InvGameItem[System.Enum.GetValues(typeof(InvBaseItem.Slot)).Length];

	public InvGameItem GetItem (InvBaseItem.Slot slot) { return mItems[(int)slot]; }

	public InvGameItem Equip (InvGameItem item) { return Replace(item.baseItem.slot, item); }

	/// <summary>
	/// Wears the item in the slot and returns what was there; an item made for another slot is handed
	/// back. The slot's attachment point attaches the item's prefab, or nothing.
	/// </summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item) {
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem previous = mItems[(int)slot];
		mItems[(int)slot] = item;
		foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint>()) {
			if (point.slot == slot) point.Attach(item != null ? item.baseItem.attachment : null);
		}
		return previous;
	}
}

public class UIItemStorage : MonoBehaviour {
	public int maxItemCount = 8;

	Dictionary<int, InvGameItem> mItems = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem (int slot) {
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}

	/// <summary>
	/// Puts the item in and returns what was there; outside the slots the item is handed back.
	/// </summary>
	public InvGameItem Replace (int slot, InvGameItem item) {
		if (slot < 0 || slot >= maxItemCount) return item;
		InvGameItem previous = GetItem(slot);
		mItems[slot] = item;
		return previous;
	}
}

/// <summary>
/// A slot that a click picks an item up from, or puts the held item in.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour {
	/// <summary>
	/// The item picked up and not yet put down.
	/// </summary>
	public static InvGameItem held;

	abstract protected InvGameItem observedItem { get; }

	abstract protected InvGameItem Replace (InvGameItem item);

	void OnClick () {
		if (held != null) held = Replace(held);
		else if (observedItem != null) held = Replace(null);
	}
}

public static class NGUITools {
	/// <summary>
	/// From min to max, both included.
	/// </summary>
	public static int RandomRange (int min, int max) { return Random.Range(min, max + 1); }
}
