/*
 * Exit confirmation dialog reachable through a static instance while open: yes quits the app after
 * the current frame ends, no destroys the dialog, and both clear the static reference.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Firebase.Analytics;

public class CanvasExitGame : CanvasGame {
	public static CanvasExitGame shareInstance = null;
	// Use this for initialization
	public override void Start () {
		shareInstance = this;

	}
	
	// Update is called once per frame
	void Update () {	
	}

	public void ButtonYes(){
		StartCoroutine (Quit ());
		shareInstance = null;
	}
	public void ButtonNo(){
		Destroy (this.gameObject);
		shareInstance = null;
	}
	
	public static IEnumerator Quit(){
		yield return new WaitForEndOfFrame ();
		Application.Quit ();
	}
}
