/*
 * Mode picker opened from the main menu. Each mode button stores its mode, logs it and starts the
 * hide animation. Once the panel is hidden, the scene for the chosen board type loads with that
 * mode set on its controller's static gameMode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Analytics;

public class CanvasNewGame : CanvasGame {

	public Button buttonHard;
	public bool isHex;

	private GameController.GameMode gameMode = GameController.GameMode.None;
	// Use this for initialization
	void Start () {
		base.Start ();
		if (isHex) {
			buttonHard.gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {	
	}

	string GetGameName(){
		if (isHex) {
			return "hex";
		} else {
			return "square";
		}
	}
	public void ButtonClassic(){
		gameMode = GameController.GameMode.Classic;
		HidePanelMain ();
		FirebaseAnalytics.LogEvent ("home_click_play_" + GetGameName() + "_classic");
	}

	public void ButtonBombMode(){
		gameMode = GameController.GameMode.Bomb;
		HidePanelMain ();
		FirebaseAnalytics.LogEvent ("home_click_play_" + GetGameName() + "_bomb");
	}
	public void ButtonHardMode(){
		gameMode = GameController.GameMode.Hard;
		HidePanelMain ();
		FirebaseAnalytics.LogEvent ("home_click_play_" + GetGameName() + "_hard");
	}

	public void ButtonRotateMode(){
		gameMode = GameController.GameMode.CanRotate;
		HidePanelMain ();
		FirebaseAnalytics.LogEvent ("home_click_play_" + GetGameName() + "_rotate");
	}

	public override void DidHidePanelMain(){
		base.DidHidePanelMain ();

		// Destroy takes effect at the end of the frame, so this still runs after the base call.
		LoadGameScene (isHex, gameMode);
	}
	public static void LoadGameScene(bool isHexVal, GameController.GameMode gameModeVal){
	
		// None means no mode button was pressed, so nothing loads.
		if (gameModeVal != GameController.GameMode.None) {
			GameData.getSharedGamedata().isHex = isHexVal;
			ThemeModeController.InitCurrentSkin();
			if(GameData.getSharedGamedata().isHex){
				GameControllerHex.gameMode = gameModeVal;
				SceneManager.LoadScene (VersionConfig.SCENE_GAME_HEX_NAME);
			}else{
				GameController.gameMode = gameModeVal;
				SceneManager.LoadScene (VersionConfig.SCENE_GAME_1010_NAME);
			}
		}
	}

}
