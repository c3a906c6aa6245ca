/*
 * Pause dialog: closing it sets the active controller's static game state back to Playing before
 * the canvas is destroyed. Restart hides first, so it also resumes play, while going home loads
 * the menu without hiding.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Analytics;

public class CanvasPause : CanvasGame {
	
	// Use this for initialization
	public override void Start () {
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {	
	}

	public void RestartGame(){
		HidePanelMain ();

		if(GameData.getSharedGamedata().isHex){
			GameControllerHex.sharedGameController.RestartGame();
		}else{
			GameController.sharedGameController.RestartGame();
		}

		FirebaseAnalytics.LogEvent("pause_click_restart");
	}

	public void BackToHome(){
		SceneManager.LoadScene (VersionConfig.SCENE_MAIN_MENU_NAME);
		FirebaseAnalytics.LogEvent("pause_click_back_home");
	}

	public override void DidHidePanelMain(){
		if(GameData.getSharedGamedata().isHex){
			GameControllerHex.gameState = GameController.GameState.Playing;
		}else{
			GameController.gameState = GameController.GameState.Playing;
		}

		base.DidHidePanelMain ();
	}
}
