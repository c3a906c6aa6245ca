// Stand-in for iTween: every tween reaches its end at once, then sends its onComplete.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class iTween {
	public enum LoopType { pingPong }
	public enum EaseType { easeInOutBack }

	public static Hashtable Hash (params object[] args){
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args){
		target.transform.position = (Vector3)args ["position"];
		Complete (target, args);
	}

	public static void FadeTo (GameObject target, Hashtable args){
		float alpha = Convert.ToSingle (args ["alpha"]);
		Image image = target.GetComponent<Image> ();
		if (image != null) {
			image.color.a = alpha;
		}
		SpriteRenderer sprite = target.GetComponent<SpriteRenderer> ();
		if (sprite != null) {
			sprite.color.a = alpha;
		}
		Complete (target, args);
	}

	public static void ScaleTo (GameObject target, Hashtable args){
		target.transform.localScale = (Vector3)args ["scale"];
		Complete (target, args);
	}

	/// <summary>
	/// Does nothing, because tweens finish at once here; iTween stops the target's running tweens.
	/// </summary>
	public static void Stop (GameObject target){
	}

	static void Complete (GameObject target, Hashtable args){
		if (args ["onComplete"] != null) {
			((GameObject)(args ["onCompleteTarget"] ?? target)).SendMessage ((string)args ["onComplete"]);
		}
	}
}
