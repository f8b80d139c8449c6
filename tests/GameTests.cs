using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using Muneris.Takeover;
using Muneris.VirtualStore;
using UnityEngine;
using Xunit;

/// <summary>
/// The game scene as Scenes wires it, on level 0, with the tutorial page clicked away.
/// </summary>
public class GameTests : World {
	public GameTests () {
		// The level is static, so each test resets it to 0 before loading.
		GameController.level = 0;
		Scenes.Load();
		// Two frames run before the click; the tests take the board and tutorial page to be up by
		// then.
		Application.RunFrames(2);
		Scenes.Click("TutorialButton");
	}

	static GameController Controller { get { return GameObject.Find("GameController").GetComponent<GameController>(); } }

	static string[] Rows () {
		// Rows are trimmed and runs of spaces collapsed, so comparisons ignore column padding.
		return Scenes.Board(Controller).Split('\n', System.StringSplitOptions.RemoveEmptyEntries).Select(r => Regex.Replace(r.Trim(), " +", " ")).ToArray();
	}

	/// <summary>
	/// Level 0 from the top row down; "." is an empty cell.
	/// </summary>
	static string[] Level0 = { "1 . Wall . 2", "3 . . . 4", "5 . Bomb Tunnel .", "6 Spring . . .", "7 Tunnel . 8 9" };

	static void Swipe (float dx, float dy) {
		Scenes.Swipe(dx, dy);
		// Forty frames let every tile finish moving before the board is read.
		Application.RunFrames(40);
	}

	/// <summary>
	/// Counts whole log lines, so a name that only prefixes another event is not counted.
	/// </summary>
	int Reports (string eventName) { return Regex.Matches(log.ToString(), "AppEvents.Report: " + eventName + "\n").Count; }

	static void Send (string method) { GameObject.Find("InGameButton").SendMessage(method); }

	[Fact]
	public void SwipesMoveTheTilesPastFiftyPixelsAlongTheDominantAxis () {
		// A 40-pixel swipe is under the threshold, and an equal 100/100 swipe has no dominant
		// axis, so neither moves anything.
		Swipe(40f, 0f);
		Swipe(100f, 100f);
		Assert.Equal(Level0, Rows());

		Swipe(0f, -100f);
		// Column 4 before the swipe reads 2, 4, ., ., 9.
		Assert.Equal(new[] { ".", ".", "2", "4", "9" }, Rows().Select(r => r.Split(' ')[4]));
		Swipe(0f, 100f);
		Assert.Equal(new[] { "2", "4", "9", ".", "." }, Rows().Select(r => r.Split(' ')[4]));
	}

	[Fact]
	public void NoSwipeWhileTheTutorialOrTheNoMovesPageShows () {
		Controller.NoMoveLeft.SetActive(true);
		Swipe(100f, 0f);
		// A blocked swipe does not use a move; level 0 starts with 8.
		Assert.Equal(8, Controller.moveRemain);

		Send("Restart");
		Application.RunFrames(2);
		// After Restart the reloaded scene shows the tutorial again, so this swipe is blocked too.
		Swipe(100f, 0f);
		Assert.Equal(Level0, Rows());
	}

	[Fact]
	public void TilesStopAtEdgesWallsBombsAndTilesAndPassTunnelsAndSprings () {
		Swipe(100f, 0f);
		// 7 enters the bottom-row tunnel and leaves by the one in row 2; 6 passes the spring.
		Assert.Equal(new[] { ". 1 Wall . 2", ". . . 3 4", ". 5 Bomb Tunnel 7", ". Spring . . 6", ". Tunnel . 8 9" }, Rows());

		Swipe(-100f, 0f);
		// 8 enters the bottom tunnel and stops on its exit in row 2 against the bomb. Holder names
		// are row_column.
		Assert.Equal(new[] { "1 . Wall 2 .", "3 4 . . .", "5 . Bomb 8 .", ". 6 . . .", "7 Tunnel 9 . ." }, Rows());
		BoxHolder exit = GameObject.Find("Holder2_3").GetComponent<BoxHolder>();
		Assert.Equal(BoxType.Tunnel, exit.type);
		Assert.Equal(exit.transform.position, exit.box.position);
		Assert.Equal(new Vector3(Helper.stretchWidth, Helper.stretchWidth, 1f), exit.box.localScale);
	}

	[Fact]
	public void TheLastMoveShowsTheNoMovesPageAndGameContinueGivesTen () {
		Swipe(100f, 0f);
		Assert.Equal(7, Controller.moveRemain);
		// Seven more swipes in alternating directions use up the remaining moves.
		for (int i = 0; i < 7; i++) Swipe(i % 2 == 0 ? -100f : 100f, 0f);

		Assert.Equal(0, Controller.moveRemain);
		Assert.True(Controller.NoMoveLeft.active);
		Send("GameContinue");
		// GameContinue sets the moves to 10 rather than adding, hides the page and reports once.
		Assert.Equal(10, Controller.moveRemain);
		Assert.False(Controller.NoMoveLeft.active);
		Assert.Equal(1, Reports("continuewithvideo"));
	}

	[Fact]
	public void PauseStopsSwipesAndTheClockAndContinueResumesThem () {
		Send("Pause");
		float time = Controller.playTime;
		Swipe(100f, 0f);
		Assert.Equal(Level0, Rows());
		Assert.Equal(time, Controller.playTime);

		Send("Continue");
		Swipe(100f, 0f);
		Assert.NotEqual(Level0, Rows());
		Assert.True(Controller.playTime > time);
	}

	[Fact]
	public void NextResetAndRestartLayOutLevels () {
		Scenes.Swipe(100f, 0f);
		Scenes.Click("Next");
		// Next clicked while the swipe is still moving leaves the level at 0; after 40 frames it
		// advances.
		Assert.Equal(0, GameController.level);
		Application.RunFrames(40);
		Scenes.Click("Next");
		string[] level1 = Rows();
		Assert.Equal(1, GameController.level);
		Assert.Equal(". . 1 . Tunnel", level1[0]);

		Swipe(-100f, 0f);
		// Reset lays out level 1 again with 10 moves, without reloading the scene.
		Scenes.Click("ResetButton");
		Assert.Equal(level1, Rows());
		Assert.Equal(10, Controller.moveRemain);

		GameController before = Controller;
		Swipe(-100f, 0f);
		Send("Restart");
		Application.RunFrames(2);
		// Restart destroys the old controller; Unity's == reports a destroyed object as null.
		Assert.True(before == null);
		Assert.Equal(level1, Rows());
	}

	[Fact]
	public void HomeRemovesTheAudioAndLoadsHomePage () {
		Send("Home");
		// Home removes the audio objects at once; the level change shows only after a frame.
		Assert.Null(GameObject.Find("AudioController"));
		Assert.Null(GameObject.Find("BGMController"));
		Application.RunFrames(1);

		Assert.Equal("HomePage", Application.loadedLevelName);
		Assert.Equal(1, Reports("featured"));
	}

	[Fact]
	public void MunerisButtonsReportTheirEvents () {
		Send("Home");
		Application.RunFrames(1);

		Assert.True(Scenes.Click("Support") && Scenes.Click("PrivacyPolicy") && Scenes.Click("MoreApps"));
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Reports("customersupport"), Reports("privacypolicy"), Reports("moreapps") });
	}

	[Fact]
	public void MunerisControllerSurvivesOnceAndReportsTheLaunchOnce () {
		MunerisController first = MunerisController._instance;
		Send("Restart");
		Application.RunFrames(2);

		Assert.Same(first, MunerisController._instance);
		Assert.True(first != null);
		// The surviving MunerisController points at the reloaded scene's GameController.
		Assert.Same(Controller, first.controller);
		Assert.Equal(1, Reports("gamelaunch"));
		Object.Destroy(first.gameObject);
		Assert.Null(GameObject.Find("MunerisController"));
	}

	[Fact]
	public void MunerisCallbacksGiveTenMoves () {
		MunerisController muneris = MunerisController._instance;
		GameController controller = Controller;
		controller.moveRemain = 0;
		controller.NoMoveLeft.SetActive(true);

		// Only the "continuewithvideo" takeover and the "continue_enabled" product give moves;
		// other ids leave them at 0.
		muneris.OnTakeoverLoaded(new TakeoverEvent("other"));
		muneris.OnProductMessageReceive(Message("other_product"));
		Assert.Equal(0, controller.moveRemain);
		muneris.OnTakeoveRequestEnd(new TakeoverEvent("continuewithvideo"));
		Assert.Equal(10, controller.moveRemain);
		controller.moveRemain = 0;
		muneris.OnTakeoverLoaded(new TakeoverEvent("continuewithvideo"));
		Assert.Equal(10, controller.moveRemain);
		Assert.False(controller.NoMoveLeft.active);

		controller.moveRemain = 0;
		controller.NoMoveLeft.SetActive(true);
		muneris.OnProductMessageReceive(Message("continue_enabled"));
		Assert.Equal(10, controller.moveRemain);
		Assert.False(controller.NoMoveLeft.active);
	}

	static ProductMessage Message (string productId) {
		Hashtable product = new Hashtable { { "productId", productId }, { "productType", "Consumable" } };
		ArrayList bundles = new ArrayList { new Hashtable { { "product", product }, { "quantity", 1 } } };
		return VirtualStoreUnityMessageHelper.ToProductMessage(new Hashtable { { "msgType", "Credits" }, { "productPackageBundles", bundles } });
	}
}
