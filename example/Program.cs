/*
 * Drives the game from the console without rendering. It loads the main menu, then treats each
 * input line as a command and runs a frame after it so that queued Start calls happen. BuildScene
 * is hooked to scene loads and instantiates each scene's prefabs by name. A command either opens a
 * prefab, prints a live component's public fields through Show, or calls one of its public methods
 * with at most one argument. The loop stops at end of input or when Application.quitting fires.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program {
	static bool quit;

	public static void Main (){
		// Loading the game assembly lets Resources.Load find component types by name among the
		// loaded assemblies.
		Assembly.Load ("Game");
		SceneManager.sceneLoaded += BuildScene;
		Application.quitting += () => quit = true;
		SceneManager.LoadScene (VersionConfig.SCENE_MAIN_MENU_NAME);
		MonoBehaviour.RunFrame ();
		string line;
		while (!quit && (line = Console.ReadLine ()) != null) {
			Run (line);
			MonoBehaviour.RunFrame ();
		}
	}

	public static void BuildScene (string scene){
		string[] names = scene == VersionConfig.SCENE_MAIN_MENU_NAME ? new[] { "CanvasMainMenu", "GlobalServices", "background", "Admob" }
			: scene == VersionConfig.SCENE_GAME_HEX_NAME ? new[] { "GameControllerHex", "Admob" }
			: scene == VersionConfig.SCENE_GAME_1010_NAME ? new[] { "GameController", "Admob" } : new string[0];
		foreach (string name in names) {
			Object.Instantiate (Resources.Load ("Prefab/" + (name == "Admob" ? "GoogleMobileAdsDemoScript" : name))).name = name;
		}
	}

	public static void Run (string line){
		// The line splits into at most three parts, so the argument keeps its spaces: "Text set a
		// b" gives the argument "a b".
		string[] words = line.Split (' ', 3);
		if (words [0] == "open") {
			Object.Instantiate (Resources.Load ("Prefab/" + words [1]));
			return;
		}
		Component component = null;
		// The last match in live order wins, because each match overwrites the earlier one.
		foreach (GameObject o in GameObject.Live) {
			foreach (Component c in o.GetComponents<Component> ()) {
				if (c.GetType ().Name == words [0]) {
					component = c;
				}
			}
		}
		if (component == null) {
			Console.WriteLine ("no live " + words [0]);
		} else if (words.Length == 1) {
			foreach (FieldInfo f in component.GetType ().GetFields ()) {
				Console.WriteLine ("  " + f.Name + ": " + Show (f.GetValue (f.IsStatic ? null : component)));
			}
		} else {
			MethodInfo method = component.GetType ().GetMethod (words [1]);
			if (method == null) {
				Console.WriteLine ("no method " + words [1] + " on " + words [0]);
				return;
			}
			object[] args = null;
			if (words.Length > 2) {
				int number;
				bool flag;
				// Parsing tries int, then bool, then keeps the string: "5" gives 5, "true" gives
				// true, and "on" stays text.
				args = new[] { int.TryParse (words [2], out number) ? number : bool.TryParse (words [2], out flag) ? flag : (object)words [2] };
			}
			method.Invoke (component, args);
		}
	}

	static string Show (object value){
		GameObject o = value is Component ? ((Component)value).gameObject : value as GameObject;
		Text text = value as Text;
		Image image = value as Image ?? o?.GetComponent<Image> ();
		string shown = value is Object ? ((Object)value).name : value + "";
		shown += text != null ? " \"" + text.text + "\"" : image != null ? " " + image.color : "";
		return o == null ? shown : shown + (o.activeSelf ? " (active)" : " (inactive)");
	}
}
