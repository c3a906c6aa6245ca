/*
 * Tests that drive the game scenes through SceneTest's command strings and frame stepping, then
 * check the static game state and which dialogs exist. Each test starts on the main menu. Some
 * tests load a game scene directly with CanvasNewGame.LoadGameScene and run a frame before using
 * the scene's controller. Tests run one at a time and the static fields persist between them, so a
 * test that changes board size puts it back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameSceneTests : SceneTest {
	/// <summary>
	/// Sets every cell across both dimensions, so a board of any size becomes completely full.
	/// </summary>
	static void Fill (bool[,] cells){
		for (int i = 0; i < cells.GetLength (0); i++) {
			for (int j = 0; j < cells.GetLength (1); j++) {
				cells [i, j] = true;
			}
		}
	}

	[Fact]
	public void SquareCheckGameOverOpensTheDialogOnlyOnAFullBoard (){
		Run ("CanvasMainMenu ButtonPlayDoubleCross");
		GameController game = GameController.sharedGameController;
		// On the freshly loaded empty board the check must leave the game Playing.
		game.CheckGameOVer ();
		Assert.Equal (GameController.GameState.Playing, GameController.gameState);
		Fill (game.board.cells);
		game.CheckGameOVer ();
		// The state and the dialog are checked only after a frame has run.
		MonoBehaviour.RunFrame ();
		Assert.Equal (GameController.GameState.GameOver, GameController.gameState);
		Assert.NotNull (Find<CanvasGameOver> ());
	}

	[Fact]
	public void HexCheckGameOverOpensTheDialogOnlyOnAFullBoard (){
		// Passing true loads the hex scene, whose controller is GameControllerHex; passing false
		// loads the square scene.
		CanvasNewGame.LoadGameScene (true, GameController.GameMode.Classic);
		MonoBehaviour.RunFrame ();
		GameControllerHex game = GameControllerHex.sharedGameController;
		game.CheckGameOVer ();
		// For the hex board, the empty-board case is checked by the absence of the dialog.
		Assert.Null (Find<CanvasGameOver> ());
		Fill (game.board.cells);
		game.CheckGameOVer ();
		MonoBehaviour.RunFrame ();
		Assert.Equal (GameController.GameState.GameOver, GameControllerHex.gameState);
		Assert.NotNull (Find<CanvasGameOver> ());
	}

	[Fact]
	public void OnlyCanRotateLetsATurnedBlockFit (){
		CanvasNewGame.LoadGameScene (false, GameController.GameMode.CanRotate);
		MonoBehaviour.RunFrame ();
		GameController game = GameController.sharedGameController;
		Fill (game.board.cells);
		// Clears cells [0,0] to [0,4], leaving a free strip that is 1 by 5, while the 5-by-1 bar
		// below runs along the first index, so it fits only after a quarter turn.
		for (int y = 0; y < 5; y++) {
			game.board.cells [0, y] = false;
		}
		int[,] bar = new int[5, 1] { { 1 }, { 1 }, { 1 }, { 1 }, { 1 } };
		game.blocks = new List<int[,]> { bar, bar, bar };
		game.CheckGameOVer ();
		Assert.Equal (GameController.GameState.Playing, GameController.gameState);
		// Same board and blocks; only the static mode changes, and without rotation no bar fits.
		GameController.gameMode = GameController.GameMode.Classic;
		game.CheckGameOVer ();
		Assert.Equal (GameController.GameState.GameOver, GameController.gameState);
	}

	[Fact]
	public void TheHexNewGameDialogHidesHardAndLoadsTheModeChosen (){
		Run ("CanvasMainMenu ButtonPlayHex");
		Assert.False (Find<CanvasNewGame> ().buttonHard.gameObject.activeSelf);
		// Choosing a mode closes the dialog and loads the hex scene in that mode.
		Run ("CanvasNewGame ButtonRotateMode");
		Assert.Null (Find<CanvasNewGame> ());
		Assert.Equal ((VersionConfig.SCENE_GAME_HEX_NAME, GameController.GameMode.CanRotate), (SceneManager.GetActiveScene ().name, GameControllerHex.gameMode));
		Assert.NotNull (Find<GameControllerHex> ());
	}

	[Fact]
	public void PauseRestartGameResetsThePointsAndTheState (){
		// The number after the command is the board size: here the board is 8 cells along its
		// first dimension.
		Run ("CanvasMainMenu ButtonPlay1010WithSize 8");
		Run ("CanvasNewGame ButtonClassic");
		Assert.Equal (8, GameController.sharedGameController.board.cells.GetLength (0));
		GameController.sharedGameController.pointsScored = 30;
		GameController.gameState = GameController.GameState.GameOver;
		Run ("open CanvasPause");
		Run ("CanvasPause RestartGame");
		Assert.Equal ((0, GameController.GameState.Playing), (GameController.sharedGameController.pointsScored, GameController.gameState));
		Assert.Null (Find<CanvasPause> ());
		// Board size is static, so it is set back to 10 for later tests.
		Board.matrixWidth = Board.matrixHeight = 10;
	}

	[Fact]
	public void GameOverCountsTheFinalPointsAndShowsAnAdOnlyWhileAdsAreOn (){
		CanvasNewGame.LoadGameScene (true, GameController.GameMode.Bomb);
		MonoBehaviour.RunFrame ();
		GameControllerHex.sharedGameController.pointsScored = 42;
		Run ("open CanvasGameOver");
		Assert.Equal ("42", Find<CanvasGameOver> ().textFinalPoints.text);
		// The two sounds must appear in this order, each on its own line.
		Assert.Contains ("sound outOfMove" + Environment.NewLine + "sound gameOver", output.ToString ());
		Assert.Contains ("interstitial shown", output.ToString ());
		GameData.getSharedGamedata ().isAdmobEnable = false;
		// Clearing the captured output means the next check sees only what the second opening
		// printed.
		output.GetStringBuilder ().Clear ();
		Run ("open CanvasGameOver");
		Assert.DoesNotContain ("interstitial shown", output.ToString ());
	}

	[Fact]
	public void TheMagicHatDialogTurnsItsPageThenCloses (){
		Run ("open CanvasMagicHatTutorial");
		CanvasMagicHatTutorial dialog = Find<CanvasMagicHatTutorial> ();
		// With no saved game the dialog shows x3, the count a new GameData holds.
		Assert.Equal ("x3", dialog.textNumHat.text);
		Run ("CanvasMagicHatTutorial ButtonNextPage");
		Assert.Equal ("2/2", dialog.textPage.text);
		Assert.False (dialog.textContent1.gameObject.activeSelf);
		Run ("CanvasMagicHatTutorial ButtonNextPage");
		Assert.Null (Find<CanvasMagicHatTutorial> ());
	}

	[Fact]
	public void TheExitDialogClosesOnNoAndQuitsOnYes (){
		Run ("open CanvasExitGame");
		Run ("CanvasExitGame ButtonNo");
		Assert.Null (Find<CanvasExitGame> ());
		bool quit = false;
		Action onQuit = () => quit = true;
		// The handler records the quit and is removed before the assert, so later tests do not
		// trigger it.
		Application.quitting += onQuit;
		Run ("open CanvasExitGame");
		Run ("CanvasExitGame ButtonYes");
		Application.quitting -= onQuit;
		Assert.True (quit);
	}
}
