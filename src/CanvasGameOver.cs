/*
 * Game-over dialog. Its Start replaces the base slide-in: it records the screen, plays the
 * out-of-moves sound, hides the message panel, then shows and slides in the main panel. When the
 * slide ends it plays the game-over sound, counts the final score up from zero and may show an
 * interstitial ad. The isHex flag in GameData decides whether the hex or the square controller's
 * shared instance is read or restarted.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Analytics;

public class CanvasGameOver : CanvasGame {
	
	public Image mainImage;
	public GameObject panelMessage;
	public Sprite spriteBombExplodedMsg;
	public Text textMessage;
	public Text textFinalPoints;
	public Sprite spriteBombExploded;
	public bool isBombExplode = false; 
	public GameObject panelLeftHand;
	public GameObject panelRightHand;

	private ParticleSystem par1;
	private ParticleSystem par2;

	// Use this for initialization
	public override void Start () {
		ShowPanel ();
	}

	void ShowPanel(){
		FirebaseAnalytics.SetCurrentScreen ("Game Over", string.Empty);
		AudioManager.PlaySound (AudioManager.Instance ().outOfMove);

		DidShowPanelMessage ();
	}

	void Awake(){
	}

	public void CheckTest(){
		if(GameData.getSharedGamedata().isHex){
			GameControllerHex.sharedGameController.CheckGameOVer();
		}else{
			GameController.sharedGameController.CheckGameOVer();
		}
	}
	public void RestartTest(){
		if (GameData.getSharedGamedata ().isHex) {
			GameControllerHex.sharedGameController.RestartGame();
		} else {
			GameController.sharedGameController.RestartGame();
		}
	}

	void DidShowPanelMessage(){
		panelMessage.gameObject.SetActive (false);
		panelMain.gameObject.SetActive (true);

		ShowPanelMain ();
	}

	public override void DidShowPanelMain(){
		AudioManager.PlaySound (AudioManager.Instance ().gameOver);
		float time1 = 0.5f;
		int startPoint = 0;
		int endPoint = 0;
		if(GameData.getSharedGamedata().isHex){
			endPoint =  GameControllerHex.sharedGameController.pointsScored;
		}else{
			endPoint =  GameController.sharedGameController.pointsScored;
		}
		// Counts from 0 to the active controller's pointsScored over 0.5 s in textFinalPoints.
		StartCoroutine (Utilities.CoroutineIncreasePoint(textFinalPoints, time1, startPoint, endPoint));
		GameData gameData = GameData.getSharedGamedata ();
		if(gameData.isAdmobEnable == true){
		// The ad object is looked up by name each time, so it must exist in the scene whenever ads
		// are enabled.
		GameObject ad = GameObject.Find ("Admob");
		ad.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		}
	}
		
	// Update is called once per frame
	void Update () {
	}

	public void RestartGame(){
		// Hiding starts first, and the restart runs in the same call, before the hide tweens and
		// their destroy callback finish.
		HidePanelMain ();

		if(GameData.getSharedGamedata().isHex){
			GameControllerHex.sharedGameController.RestartGame();
		}else{
			GameController.sharedGameController.RestartGame();
		}

		FirebaseAnalytics.LogEvent("game_over_click_restart");
	}

	public void BackToHome(){
		HidePanelMain ();
		SceneManager.LoadScene (VersionConfig.SCENE_MAIN_MENU_NAME);
		FirebaseAnalytics.LogEvent("game_over_click_home");
	}

	public override void HidePanelMain(){
		base.HidePanelMain ();
	}
}
