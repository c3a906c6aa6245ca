/*
 * Runs the square-grid game. Start publishes the instance as sharedGameController and restarts,
 * which resets the score, state and board and deals three random shapes. CheckGameOVer returns as
 * soon as any held shape fits somewhere, trying four turns in CanRotate mode and one otherwise. If
 * none fits, it sets the static state to GameOver and opens the CanvasGameOver prefab.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameController : MonoBehaviour {
	public enum GameMode { None, Classic, Bomb, Hard, CanRotate, DoubleCross }
	public enum GameState { Playing, GameOver }

	public static GameController sharedGameController;
	public static GameMode gameMode;
	public static GameState gameState;
	public int pointsScored;
	public Board board;
	public List<int[,]> blocks;

	void Start (){
		sharedGameController = this;
		RestartGame ();
	}

	public void RestartGame (){
		pointsScored = 0;
		gameState = GameState.Playing;
		board = new Board ();
		blocks = new List<int[,]> ();
		for (int i = 0; i < 3; i++) {
			blocks.Add (BlockRandomData.getSharedInstance ().GetRandomBlock ());
		}
	}

	public void CheckGameOVer (){
		foreach (int[,] block in blocks) {
			int[,] shape = block;
			for (int turn = 0; turn < (gameMode == GameMode.CanRotate ? 4 : 1); turn++) {
				if (board.CanPlace (shape)) {
					return;
				}
				shape = Board.Rotate90 (shape);
			}
		}
		gameState = GameState.GameOver;
		Instantiate (Resources.Load ("Prefab/CanvasGameOver"));
	}
}
