using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Analytics;

public class CanvasMagicHatTutorial : CanvasGame {

	public Text textPage;
	public Text textContent1;
	public Text textContent2;
	public Text textNumHat;
	private int page = 1;

	// Use this for initialization
	public override void Start () {
		base.Start ();
		// Shows the hat count, e.g. "x3".
		textNumHat.text = "x" + GameData.getSharedGamedata ().numMagicHat;
	}

	/// <summary>
	/// The first press shows page 2, and any later press hides the panel.
	/// </summary>
	public void ButtonNextPage(){
		page++;
		if (page == 2) {
			textContent1.gameObject.SetActive(false);
			textContent2.gameObject.SetActive(true);
			textPage.text = "2/2";
		}else{
			HidePanelMain ();
		}
	}
}
