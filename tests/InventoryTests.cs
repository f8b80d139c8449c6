using UnityEngine;
using Xunit;

public class InventoryTests : World {
	InvDatabase database;

	public InventoryTests () {
		// Item 0 is a head item of level 2 to 4 with a Helmet attachment, and item 1 a level-5
		// weapon.
		database = new GameObject("Database").AddComponent<InvDatabase>();
		database.items.Add(new InvBaseItem { slot = InvBaseItem.Slot.Head, minItemLevel = 2, maxItemLevel = 4, attachment = new GameObject("Helmet") });
		database.items.Add(new InvBaseItem { slot = InvBaseItem.Slot.Weapon, minItemLevel = 5, maxItemLevel = 5 });
		// The held item is static, so each test clears it.
		UIItemSlot.held = null;
	}

	/// <summary>
	/// The id is the index into the database list.
	/// </summary>
	InvGameItem Item (int id) { return new InvGameItem(id, database.items[id]); }

	[Fact]
	public void EquipItemsWearsTheKnownIDsAndRemovesItself () {
		GameObject character = new GameObject("Character");
		EquipItems equip = character.AddComponent<EquipItems>();
		equip.itemIDs = new[] { 0, 1, 7 };

		// One frame lets EquipItems add InvEquipment, wear items 0 and 1, log the unknown ID 7 and
		// remove itself.
		Application.RunFrames(1);

		InvEquipment worn = character.GetComponent<InvEquipment>();
		InvGameItem head = worn.GetItem(InvBaseItem.Slot.Head);
		Assert.Same(database.items[0], head.baseItem);
		Assert.InRange(head.itemLevel, 2, 4);
		Assert.InRange((int)head.quality, 0, 11);
		Assert.Equal(5, worn.GetItem(InvBaseItem.Slot.Weapon).itemLevel);
		Assert.Contains("Can't resolve the item ID of 7", log.ToString());
		Assert.True(equip == null);
	}

	[Fact]
	public void EquipRandomItemWearsAnItemOfTheFirstDatabase () {
		GameObject button = new GameObject("Button");
		EquipRandomItem random = button.AddComponent<EquipRandomItem>();
		random.equipment = new GameObject("Character").AddComponent<InvEquipment>();

		button.SendMessage("OnClick");

		InvGameItem head = random.equipment.GetItem(InvBaseItem.Slot.Head), weapon = random.equipment.GetItem(InvBaseItem.Slot.Weapon);
		InvGameItem worn = head ?? weapon;
		// Exactly one item is worn.
		Assert.True(head == null ^ weapon == null);
		Assert.Same(database.items[worn.id], worn.baseItem);
	}

	[Fact]
	public void EquipmentSlotPicksUpAndPutsIn () {
		InvEquipment equipment = new GameObject("Character").AddComponent<InvEquipment>();
		UIEquipmentSlot slot = new GameObject("HeadSlot").AddComponent<UIEquipmentSlot>();
		slot.equipment = equipment;
		slot.slot = InvBaseItem.Slot.Head;
		InvGameItem first = Item(0), second = Item(0), weapon = Item(1);
		equipment.Equip(first);

		// With nothing held, a click picks the item up; with an item held, it swaps.
		slot.SendMessage("OnClick");
		Assert.Same(first, UIItemSlot.held);
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Head));

		equipment.Equip(second);
		slot.SendMessage("OnClick");
		Assert.Same(first, equipment.GetItem(InvBaseItem.Slot.Head));
		Assert.Same(second, UIItemSlot.held);

		UIItemSlot.held = weapon;
		// A weapon does not fit the head slot, so it stays held and the helmet stays worn.
		slot.SendMessage("OnClick");
		Assert.Same(weapon, UIItemSlot.held);
		Assert.Same(first, equipment.GetItem(InvBaseItem.Slot.Head));
	}

	[Fact]
	public void StorageSlotPicksUpAndPutsIn () {
		UIItemStorage storage = new GameObject("Storage").AddComponent<UIItemStorage>();
		storage.maxItemCount = 2;
		UIStorageSlot slot = new GameObject("Slot1").AddComponent<UIStorageSlot>();
		slot.storage = storage;
		slot.slot = 1;
		InvGameItem first = Item(0), second = Item(1);
		storage.Replace(1, first);

		slot.SendMessage("OnClick");
		Assert.Same(first, UIItemSlot.held);
		Assert.Null(storage.GetItem(1));

		storage.Replace(1, second);
		slot.SendMessage("OnClick");
		Assert.Same(first, storage.GetItem(1));
		Assert.Same(second, UIItemSlot.held);

		// With maxItemCount 2 the slots are 0 and 1, so a click on slot 2 changes nothing.
		slot.slot = 2;
		slot.SendMessage("OnClick");
		Assert.Same(second, UIItemSlot.held);
	}

	[Fact]
	public void AttachmentPointAttachesACopyOfThePrefab () {
		InvAttachmentPoint point = new GameObject("HeadPoint").AddComponent<InvAttachmentPoint>();
		point.transform.position = new Vector3(1f, 2f, 0f);
		GameObject prefab = database.items[0].attachment;

		GameObject child = point.Attach(prefab);

		Assert.NotSame(prefab, child);
		Assert.Equal("Helmet(Clone)", child.name);
		Assert.Same(point.transform, child.transform.parent);
		Assert.Equal(point.transform.position, child.transform.position);
		// Attaching the same prefab again keeps the existing copy; attaching null removes it and
		// gives null.
		Assert.Same(child, point.Attach(prefab));
		Assert.True(point.Attach(null) == null);
		Assert.True(child == null);
	}
}
