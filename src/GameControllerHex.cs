/*
 * Runs the hex game like the square one, but with its own static mode and state. A restart deals
 * three random non-small hex blocks. In CanRotate mode CheckGameOVer tries six 60-degree turns per
 * block before it declares game over and opens CanvasGameOver.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameControllerHex : MonoBehaviour {
	public static GameControllerHex sharedGameController;
	public static GameController.GameMode gameMode;
	public static GameController.GameState gameState;
	public int pointsScored;
	public BoardHex board;
	public List<BlockInfo> blocks;

	void Start (){
		sharedGameController = this;
		RestartGame ();
	}

	public void RestartGame (){
		pointsScored = 0;
		gameState = GameController.GameState.Playing;
		board = new BoardHex ();
		blocks = new List<BlockInfo> ();
		for (int i = 0; i < 3; i++) {
			blocks.Add (HexBlockRandomData.GetRandomBlockInfo (false));
		}
	}

	public void CheckGameOVer (){
		foreach (BlockInfo block in blocks) {
			Hex[] points = block.points;
			for (int turn = 0; turn < (gameMode == GameController.GameMode.CanRotate ? 6 : 1); turn++) {
				if (board.CanPlace (points)) {
					return;
				}
				points = BlockInfo.GetRotate60Points (points);
			}
		}
		gameState = GameController.GameState.GameOver;
		Instantiate (Resources.Load ("Prefab/CanvasGameOver"));
	}
}
