/*
 * Skin picker: each button gets a grey frame and the matching shape colour, and the current skin
 * is preselected. Choosing one darkens that button's frame, applies the skin and logs it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Analytics;

public class CanvasSelectSkin : MonoBehaviour {

	public Button[] buttons;
	public GameObject mainPanel;

	// Use this for initialization
	void Start () {
		mainPanel.GetComponent<Image> ().color = Camera.main.backgroundColor;

		int i = 0;
		foreach (Button button in buttons) {
			Image[] images = button.GetComponentsInChildren<Image> ();

			// The first Image found is the frame and the second the colour swatch; shapeColors
			// needs at least as many entries as there are buttons.
			Image image = images [0];
			image.color = Utilities.getColorFromRGB (160, 160, 160);

			image = images [1];
			image.color = BlockRandomData.getSharedInstance ().shapeColors [i];
			i++;
		}
		//default
		ButtonSelect (ThemeModeController.CurrentSkinIndex());
	}
	
	// Update is called once per frame
	void Update () {	
	}

	public void ButtonSelect(int index){
		int i = 0;
		foreach (Button button in buttons) {
			Image[] images = button.GetComponentsInChildren<Image> ();
			Image image = images [0];

			if (i != index) {
				image.color = Utilities.getColorFromRGB (160, 160, 160);
			} else {
				image.color = Utilities.getColorFromRGB (100, 100, 100);
			}
			i++;
		}
		ThemeModeController.UpdateToSkinIndex (index);
		FirebaseAnalytics.LogEvent ("settings_click_change_skin_" + index);
	}

	public void ButtonBack(){
		Destroy (this.gameObject);
	}
}
