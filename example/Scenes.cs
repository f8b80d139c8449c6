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
	/// A swipe through TouchZone, as a finger pressed, moved and released.
	/// </summary>
	public static void Swipe (float dx, float dy) {
		GameObject touchZone = GameObject.Find("TouchZone");
		Input.mousePosition = new Vector3(200f, 200f, 0f);
		touchZone.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(200f + dx, 200f + dy, 0f);
		touchZone.SendMessage("OnMouseUp");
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
