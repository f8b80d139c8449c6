/*
 * The scene choice is made once from the arguments, and every later line goes to the command table
 * of that scene only. Each command reports a three-way result: true when sent, false when its
 * object was not found, null when unknown. Scenes.Load only queues the game level, and the level
 * is built at the end of the first frame that follows. Its behaviours get Start in the next frame,
 * so frames must run before anything is printed. After every line, one more second of frames runs
 * before the state is printed again.
 */
using System;
using UnityEngine;

/// <summary>
/// The engine's part: builds the game scene, or with the argument inventory the inventory scene, turns
/// each typed line into the messages the engine and the UI kit send, runs a second of frames and
/// prints what a renderer would show.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		// Only an exact first argument "inventory" picks the inventory scene; no argument, or any
		// other word, gives the game scene.
		bool inventory = args.Length > 0 && args[0] == "inventory";
		if (inventory) {
			Scenes.Inventory();
		} else {
			Scenes.Load();
		}
		Application.RunFrames(60);
		Console.WriteLine(inventory ? Equipment() : Game());
		// The loop ends when input ends, that is, when ReadLine gives null.
		for (string line; (line = Console.ReadLine()) != null;) {
			line = line.Trim();
			if (line.Length == 0) continue;
			// Only the inventory commands use the words. A game command is matched against the
			// whole trimmed line, so "right" works but "go right" is unknown.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A result of true prints nothing extra; the state printed after the frames shows the
			// effect.
			bool? done = inventory ? InventoryCommand(words) : GameCommand(line);
			if (done == null) Console.WriteLine("unknown command: " + line);
			else if (done == false) Console.WriteLine("nothing for " + line + " here");
			// Sixty frames of 1/60 s make one second, which is longer than the 0.5 s that
			// MovesTheBoxes sets. So the next swipe is no longer blocked by isCalculating, and a
			// level queued by play or a button is built.
			Application.RunFrames(60);
			Console.WriteLine(inventory ? Equipment() : Game());
		}
	}

	/// <summary>
	/// True when sent, false where its object does not show, null for an unknown command.
	/// </summary>
	static bool? GameCommand (string command) {
		switch (command) {
		case "right": return Scenes.Swipe(100f, 0f);
		case "left": return Scenes.Swipe(-100f, 0f);
		case "up": return Scenes.Swipe(0f, 100f);
		case "down": return Scenes.Swipe(0f, -100f);
		case "tutorial": return Scenes.Click("TutorialButton");
		case "pause": return Button("Pause");
		case "continue": return Button("Continue");
		case "restart": return Button("Restart");
		case "home": return Button("Home");
		case "gamecontinue": return Button("GameContinue");
		case "next": return Scenes.Click("Next");
		case "reset": return Scenes.Click("ResetButton");
		case "support": return Scenes.Click("Support");
		case "privacy": return Scenes.Click("PrivacyPolicy");
		case "moreapps": return Scenes.Click("MoreApps");
		case "play":
			// LoadLevel only queues the Game scene, so "play" answers true before the scene has
			// changed.
			if (Application.loadedLevelName != "HomePage") return false;
			Application.LoadLevel("Game");
			return true;
		default: return null;
		}
	}

	// An InGameButton method, as the UI kit's button calls it.
	static bool Button (string method) {
		GameObject buttons = GameObject.Find("InGameButton");
		// This is false where no InGameButton object is found, as on HomePage.
		if (buttons == null) return false;
		buttons.SendMessage(method);
		return true;
	}

	static string Game () {
		GameObject found = GameObject.Find("GameController");
		// Without a GameController, the HomePage commands are listed instead of a board.
		if (found == null) return "[" + Application.loadedLevelName + "] buttons: support, privacy, moreapps; play";
		GameController controller = found.GetComponent<GameController>();
		string pages = "";
		foreach (string page in new[] { "TutorialPage", "PausePage", "NoMoveLeft" }) {
			if (GameObject.Find(page) != null) pages += " " + page;
		}
		// The static level counts from zero, so level 0 prints as "level 1".
		return Scenes.Board(controller) + "\nlevel " + (GameController.level + 1) + ", moves left " + controller.moveRemain
			+ ", time " + controller.playTime.ToString("0.0") + " s, showing:" + (pages == "" ? " the board" : pages);
	}

	static bool? InventoryCommand (string[] words) {
		if (words.Length == 1 && words[0] == "equip") return Scenes.Click("EquipButton");
		if (words.Length == 2 && words[0] == "slot") return Scenes.Click(words[1]);
		if (words.Length == 2 && words[0] == "storage") return Scenes.Click("Storage" + words[1]);
		return null;
	}

	static string Equipment () {
		InvEquipment equipment = GameObject.Find("Character").GetComponent<InvEquipment>();
		UIItemStorage storage = GameObject.Find("Storage").GetComponent<UIItemStorage>();
		string text = "equipment:";
		foreach (InvBaseItem.Slot slot in Enum.GetValues(typeof(InvBaseItem.Slot))) {
			if (slot != InvBaseItem.Slot.None) text += "\n  " + slot + ": " + Item(equipment.GetItem(slot));
		}
		text += "\nstorage:";
		// Every index below maxItemCount is listed, and an empty one shows "-".
		for (int i = 0; i < storage.maxItemCount; i++) text += "\n  " + i + ": " + Item(storage.GetItem(i));
		text += "\nheld: " + Item(UIItemSlot.held) + "\nattachment points:";
		foreach (InvAttachmentPoint point in equipment.GetComponentsInChildren<InvAttachmentPoint>()) {
			Transform[] held = point.GetComponentsInChildren<Transform>();
			// The point's own Transform counts as the first entry, so a length over 1 means
			// something is attached, and held[1] names it.
			text += "\n  " + point.name + ": " + (held.Length > 1 ? held[1].name : "-");
		}
		return text;
	}

	static string Item (InvGameItem item) {
		return item == null ? "-" : item.baseItem.attachment.name + " (" + item.quality + ", level " + item.itemLevel + ")";
	}
}
