/*
 * Base for sliding dialog canvases. On Start the main panel drops from just above the screen to
 * its centre in 0.5 s, and HidePanelMain slides it back up while fading the background. iTween
 * calls DidShowPanelMain and DidHidePanelMain by name on this object, and subclasses override
 * them.
 */
using UnityEngine;

public class CanvasGame : MonoBehaviour {

	public GameObject panelBgr;
	public GameObject panelMain;
	
	// Use this for initialization
	public virtual void Start () {
		ShowPanelMain ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public virtual void ShowPanelMain(){
		Vector3 screenPoint = new Vector3 (Screen.width * 0.5f, Screen.height * 0.5f, 0);

		Vector3 finalPosition = screenPoint;
		// Half the screen plus half the panel puts the panel just above the top edge: with a
		// 1920-high screen and a 600-high panel it starts at y = 2220, its bottom at 1920.
		float panelHeight = Screen.height / 2f + panelMain.GetComponent<RectTransform> ().rect.height / 2;
		screenPoint += new Vector3 (0, panelHeight, 0);
		panelMain.transform.position = screenPoint;

		iTween.MoveTo (panelMain, iTween.Hash ("position", finalPosition, "time", 0.5f, "onComplete", "DidShowPanelMain", "onCompleteTarget", gameObject));
	}
	//call back
	public virtual void DidShowPanelMain(){
	}

	public virtual void HidePanelMain(){
		Vector3 screenPoint = new Vector3 (Screen.width * 0.5f, Screen.height * 0.5f, 0);
		Vector3 finalPosition = screenPoint;

		float panelHeight = Screen.height / 2f + panelMain.GetComponent<RectTransform> ().rect.height / 2;
		finalPosition += new Vector3 (0, panelHeight, 0);

		iTween.MoveTo (panelMain, iTween.Hash ("position", finalPosition, "time", 0.5f));
		iTween.FadeTo (panelBgr, iTween.Hash ("alpha", 0, "time", 0.2f, "onComplete", "DidHidePanelMain", "onCompleteTarget", gameObject));
	}

	/// <summary>
	/// Runs when the 0.2 s fade ends, so the canvas is destroyed before the 0.5 s slide finishes.
	/// </summary>
	public virtual void DidHidePanelMain(){
		Destroy (this.gameObject);
	}
}
