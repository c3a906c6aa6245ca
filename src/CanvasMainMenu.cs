/*
 * Home screen: it slides in, records the screen and can swap the background object for the theme
 * colour. Each button logs an analytics event. The square and hex play buttons open a
 * CanvasNewGame dialog carrying isHex, which picks the mode and loads the scene. Double cross,
 * tutorial and leaderboard go straight to their targets.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using Firebase.Analytics;

public class CanvasMainMenu : CanvasGame {

	// Use this for initialization
	public override void Start () {
		base.Start ();
		FirebaseAnalytics.SetCurrentScreen ("Home", string.Empty);

		// The scene object must be named background; it is turned off and the theme colours are
		// applied instead.
		if (VersionConfig.USING_COLOR_BACKGROUND) {
			GameObject background = GameObject.Find ("background");
			background.SetActive (false);
			ThemeModeController.UpdateThemMode();
		}
	}
	
	// Update is called once per frame
	void Update () {	

	}

	public void ButtonPlay1010(){ 
		ButtonPlay (false);
	}
	public void ButtonPlayHex(){
		ButtonPlay (true);
		FirebaseAnalytics.LogEvent ("home_click_play_hex");
	}
	public void ButtonPlayDoubleCross(){
		GameData gameData = GameData.getSharedGamedata ();
		gameData.isHex = false;
		GameController.gameMode = GameController.GameMode.DoubleCross;
		SceneManager.LoadScene (VersionConfig.SCENE_GAME_1010_NAME);
		FirebaseAnalytics.LogEvent ("home_click_play_double_cross");
	}
	public void ButtonPlay(bool isHex){
		GameObject prefab = Resources.Load ("Prefab/CanvasNewGame") as GameObject;
		GameObject canvasNewGameObject = Instantiate (prefab) as GameObject;
		canvasNewGameObject.GetComponent<CanvasNewGame> ().isHex = isHex;
		// The event name uses the square board width even for hex games, and any logging exception
		// is ignored, so the dialog is already open either way.
		try{
			FirebaseAnalytics.LogEvent ("home_click_play_1010_" + Board.matrixWidth);
		}catch(System.Exception){
			
		}
	}
	public void ButtonLeader(){
		Social.ShowLeaderboardUI ();
		FirebaseAnalytics.LogEvent ("home_click_leaderboard");
	}

	public void ButtonSettings(){
		GameObject prefab = Resources.Load ("Prefab/CanvasSelectSkin") as GameObject;
		Instantiate (prefab);
		FirebaseAnalytics.LogEvent ("home_click_settings");
	}

	public void ButtonRate(){
		Application.OpenURL ("market://details?id=" + Application.identifier);
		FirebaseAnalytics.LogEvent ("home_click_rate");
	}

	public void ButtonNoAds(){
		GameData gameData = GameData.getSharedGamedata ();
		// With ads still on, this starts the remove-ads purchase; otherwise it shows the
		// already-removed notice.
		if (gameData.isAdmobEnable == true) {
			Purchaser purchaser = GlobalServices.shareInstance.inAppPurchaser;
			purchaser.BuyRemoveAds ();
			FirebaseAnalytics.LogEvent ("home_click_remove_ads");
		} else {
			GameObject prefab = Resources.Load ("Prefab/CanvasDidRemoveAds") as GameObject;
			Instantiate (prefab);
		}
	}

	public void ButtonPlay1010WithSize(int size){
		// Board size is static and must be set before the dialog opens and the scene loads.
		Board.matrixWidth = Board.matrixHeight = size;
		ButtonPlay (false);
	}

	public void ButtonToogleDayNight(){
		bool isDayMode = ThemeModeController.ToogleThemeMode ();
		// The event name ends in True or False, from bool-to-string conversion.
		FirebaseAnalytics.LogEvent ("home_select_day_mode_" + isDayMode);
	}
	public void ButtonShowTutorial(){
			
		SceneManager.LoadScene ("TutorialScene");

		// Keys come out as ShowTutorial0False through ShowTutorial4False and ShowTutorial0True
		// through ShowTutorial3True, all set to 1; these writes still run because LoadScene
		// returns before the scene switch.
		PlayerPrefs.SetInt("ShowTutorial0" + false, 1);
		PlayerPrefs.SetInt("ShowTutorial1" + false, 1);
		PlayerPrefs.SetInt("ShowTutorial2" + false, 1);
		PlayerPrefs.SetInt("ShowTutorial3" + false, 1);
		PlayerPrefs.SetInt("ShowTutorial4" + false, 1);

		PlayerPrefs.SetInt("ShowTutorial0" + true, 1);
		PlayerPrefs.SetInt("ShowTutorial1" + true, 1);
		PlayerPrefs.SetInt("ShowTutorial2" + true, 1);
		PlayerPrefs.SetInt("ShowTutorial3" + true, 1);

		FirebaseAnalytics.LogEvent ("home_click_tutorial");
	}
}
