using System;
using System.Text;
using UnityEngine;

/// <summary>
/// The engine's part: builds each scene as its scene file would wire it, public fields set.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Registers the game scene and HomePage for Application.LoadLevel, then loads the game scene.
	/// </summary>
	public static void Load () {
		Application.scenes["Game"] = Game;
		Application.scenes["HomePage"] = HomePage;
		Application.LoadLevel("Game");
	}

	static void Game () {
		GameObject noMoveLeft = new GameObject("NoMoveLeft");
		GameObject pausePage = new GameObject("PausePage");
		pausePage.SetActive(false);
		GameObject tutorialPage = new GameObject("TutorialPage");
		GameObject tutorialButton = new GameObject("TutorialButton");
		tutorialButton.transform.parent = tutorialPage.transform;
		tutorialButton.AddComponent<TutorialPage>().tutorialPage = tutorialPage;

		GameController controller = new GameObject("GameController").AddComponent<GameController>();
		controller.NoMoveLeft = noMoveLeft;
		TouchZone touchZone = new GameObject("TouchZone").AddComponent<TouchZone>();
		touchZone.GameController = controller.gameObject;
		touchZone.TutPage = tutorialPage;
		touchZone.NoMoveLeft = noMoveLeft;
		touchZone.PausePage = pausePage;
		InGameButton buttons = new GameObject("InGameButton").AddComponent<InGameButton>();
		buttons.controller = controller;
		buttons.pauseBox = pausePage;
		buttons.NoMoveLeft = noMoveLeft;
		new GameObject("Next").AddComponent<Next>().controller = controller.gameObject;
		new GameObject("ResetButton").AddComponent<ResetButton>().gameController = controller.gameObject;
		new GameObject("AudioController");
		new GameObject("BGMController");
		new GameObject("MunerisController").AddComponent<MunerisController>().controller = controller;
	}

	static void HomePage () {
		foreach (MunerisButton.GameSettingBtnType kind in Enum.GetValues(typeof(MunerisButton.GameSettingBtnType))) {
			new GameObject(kind.ToString()).AddComponent<MunerisButton>().gameSettingBtnType = kind;
		}
	}

	/// <summary>
	/// A database of five items, a character that EquipItems dresses in two of them, a button that
	/// equips a random one, a slot per equipment slot and four storage slots.
	/// </summary>
	public static void Inventory () {
		InvDatabase database = new GameObject("Database").AddComponent<InvDatabase>();
		string[] names = { "Helmet", "Armour", "Sword", "Axe", "Buckler" };
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Head, InvBaseItem.Slot.Body, InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield };
		for (int i = 0; i < names.Length; i++) {
			GameObject prefab = new GameObject(names[i]);
			prefab.transform.parent = database.transform;
			database.items.Add(new InvBaseItem { slot = slots[i], minItemLevel = i + 1, maxItemLevel = i + 5, attachment = prefab });
		}

		GameObject character = new GameObject("Character");
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		character.AddComponent<EquipItems>().itemIDs = new[] { 0, 2 };
		new GameObject("EquipButton").AddComponent<EquipRandomItem>().equipment = equipment;
		foreach (InvBaseItem.Slot slot in Enum.GetValues(typeof(InvBaseItem.Slot))) {
			if (slot == InvBaseItem.Slot.None) continue;
			GameObject point = new GameObject(slot + "Point");
			point.transform.parent = character.transform;
			point.AddComponent<InvAttachmentPoint>().slot = slot;
			UIEquipmentSlot button = new GameObject(slot.ToString()).AddComponent<UIEquipmentSlot>();
			button.equipment = equipment;
			button.slot = slot;
		}

		UIItemStorage storage = new GameObject("Storage").AddComponent<UIItemStorage>();
		storage.maxItemCount = 4;
		storage.Replace(0, new InvGameItem(3, database.items[3]) { itemLevel = 4 });
		storage.Replace(1, new InvGameItem(4, database.items[4]) { itemLevel = 5 });
		for (int i = 0; i < storage.maxItemCount; i++) {
			UIStorageSlot button = new GameObject("Storage" + i).AddComponent<UIStorageSlot>();
			button.storage = storage;
			button.slot = i;
		}
	}

	/// <summary>
	/// A swipe through TouchZone, as a finger pressed, moved and released.
	/// </summary>
	public static bool Swipe (float dx, float dy) {
		GameObject touchZone = GameObject.Find("TouchZone");
		if (touchZone == null) return false;
		Input.mousePosition = new Vector3(200f, 200f, 0f);
		touchZone.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(200f + dx, 200f + dy, 0f);
		touchZone.SendMessage("OnMouseUp");
		return true;
	}

	/// <summary>
	/// The UI kit's click on an active object; false where none by that name shows.
	/// </summary>
	public static bool Click (string name) {
		GameObject button = GameObject.Find(name);
		if (button == null) return false;
		button.SendMessage("OnClick");
		return true;
	}

	/// <summary>
	/// What a renderer would show of the board: per cell the number on its tile, or the name of the
	/// sprite its holder shows, or a dot.
	/// </summary>
	public static string Board (GameController controller) {
		StringBuilder board = new StringBuilder();
		foreach (BoxHolder holder in controller.GetComponentsInChildren<BoxHolder>()) {
			Sprite sprite = holder.GetComponent<SpriteRenderer>().sprite;
			string cell = holder.box != null ? holder.boxText.text : sprite != null ? sprite.name : ".";
			board.Append(holder.column == 0 ? "\n" : " ").Append(cell.PadRight(6));
		}
		return board.ToString();
	}
}
