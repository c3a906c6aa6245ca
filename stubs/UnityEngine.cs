// Stand-in for the Unity engine: objects, components, their life cycle and the player's output, with no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Only GameObjects can be copied here, and clones keep the original name; Unity also takes
		/// components and adds "(Clone)" to the name.
		/// </summary>
		public static Object Instantiate (Object original){
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = Copy ((GameObject)original, map);
			copy.transform.parent = null;
			foreach (Object made in map.Values.ToArray ()) {
				for (Type t = made.GetType (); t != typeof(Object); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (made);
						if (v is Object && map.ContainsKey ((Object)v)) {
							f.SetValue (made, map [(Object)v]);
						} else if (v is Object[]) {
							Object[] array = (Object[])((Object[])v).Clone ();
							for (int i = 0; i < array.Length; i++) {
								if (array [i] != null && map.ContainsKey (array [i])) {
									array [i] = map [array [i]];
								}
							}
							f.SetValue (made, array);
						}
					}
				}
			}
			// MonoBehaviours on inactive copies are woken too; Unity runs Awake only on active
			// objects.
			foreach (Object made in map.Values.ToArray ()) {
				(made as MonoBehaviour)?.Wake ();
			}
			return copy;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation){
			GameObject copy = (GameObject)Instantiate (original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy (GameObject original, Dictionary<Object, Object> map){
			GameObject copy = new GameObject (original.name);
			copy.activeSelf = original.activeSelf;
			copy.components.Clear ();
			map [original] = copy;
			foreach (Component component in original.components) {
				Component made = (Component)component.MemberwiseClone ();
				made.gameObject = copy;
				copy.components.Add (made);
				map [component] = made;
			}
			copy.transform = (Transform)map [original.transform];
			copy.transform.children = new List<Transform> ();
			foreach (Transform child in original.transform) {
				Copy (child.gameObject, map).transform.parent = copy.transform;
			}
			return copy;
		}

		/// <summary>
		/// Removal is immediate and sends no OnDestroy; Unity destroys at the end of the frame and
		/// calls OnDestroy.
		/// </summary>
		public static void Destroy (Object target){
			if (target is GameObject) {
				((GameObject)target).transform.parent = null;
				Drop ((GameObject)target);
			} else if (target is Component) {
				((Component)target).gameObject.components.Remove ((Component)target);
			}
		}

		static void Drop (GameObject target){
			GameObject.Live.Remove (target);
			foreach (Transform child in target.transform) {
				Drop (child.gameObject);
			}
		}

		/// <summary>
		/// Counts inactive objects and returns the last match; Unity skips inactive objects.
		/// </summary>
		public static T FindObjectOfType<T> () where T : Component {
			return GameObject.Live.Select (o => o.GetComponent<T> ()).LastOrDefault (c => c != null);
		}
	}

	public class GameObject : Object {
		public static List<GameObject> Live = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject (string name) : this (name, true){
		}

		internal GameObject (string name, bool live){
			this.name = name;
			transform = AddComponent<Transform> ();
			if (live) {
				Live.Add (this);
			}
		}

		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// Only the flag changes; Unity also sends OnEnable or OnDisable.
		/// </summary>
		public void SetActive (bool value){
			activeSelf = value;
		}

		public static GameObject Find (string name){
			return Live.LastOrDefault (o => o.name == name && o.activeSelf);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type){
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			if (component is Transform) {
				components.Remove (transform);
				transform = (Transform)component;
			}
			components.Add (component);
			if (component is MonoBehaviour && Live.Contains (this)) {
				((MonoBehaviour)component).Wake ();
			}
			return component;
		}

		public T GetComponent<T> (){
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> (){
			return components.OfType<T> ().ToArray ();
		}

		public T[] GetComponentsInChildren<T> (){
			List<T> found = new List<T> (GetComponents<T> ());
			foreach (Transform child in transform) {
				found.AddRange (child.gameObject.GetComponentsInChildren<T> ());
			}
			return found.ToArray ();
		}

		/// <summary>
		/// A missing receiver is silently ignored; Unity by default logs an error.
		/// </summary>
		public void SendMessage (string methodName){
			foreach (Component component in components.ToArray ()) {
				(component as MonoBehaviour)?.Call (methodName);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> (){
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponentsInChildren<T> (){
			return gameObject.GetComponentsInChildren<T> ();
		}
	}

	public class MonoBehaviour : Component {
		static List<MonoBehaviour> starting = new List<MonoBehaviour> ();

		internal void Wake (){
			Call ("Awake");
			starting.Add (this);
		}

		internal void Call (string methodName){
			for (Type t = GetType (); t != typeof(MonoBehaviour); t = t.BaseType) {
				MethodInfo method = t.GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke (this, null);
					return;
				}
			}
		}

		// stand-in only: one frame of the player, the queued Starts of live objects
		public static void RunFrame (){
			while (starting.Count > 0) {
				MonoBehaviour behaviour = starting [0];
				starting.RemoveAt (0);
				if (GameObject.Live.Contains (behaviour.gameObject)) {
					behaviour.Call ("Start");
				}
			}
		}

		/// <summary>
		/// Runs the routine to its end within this call and ignores waits; Unity spreads it across
		/// frames.
		/// </summary>
		public void StartCoroutine (IEnumerator routine){
			while (routine.MoveNext ()) {
				if (routine.Current is IEnumerator) {
					StartCoroutine ((IEnumerator)routine.Current);
				}
			}
		}
	}

	public class Transform : Component, IEnumerable {
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public IEnumerator GetEnumerator (){
			return children.ToArray ().GetEnumerator ();
		}
	}

	public class RectTransform : Transform {
		public Vector2 offsetMin;
		public Vector2 offsetMax;
		public Vector2 pivot;
		public Rect rect { get { return new Rect (offsetMin.x, offsetMin.y, offsetMax.x - offsetMin.x, offsetMax.y - offsetMin.y); } }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y){
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero = new Vector3 (0, 0, 0);
		public static Vector3 one = new Vector3 (1, 1, 1);
		public Vector3 (float x, float y, float z = 0){
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator + (Vector3 a, Vector3 b){ return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float d){ return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion {
	}

	public struct Color {
		public float r, g, b, a;
		public static Color clear = new Color (0, 0, 0, 0);
		public static Color white = new Color (1, 1, 1);
		public Color (float r, float g, float b, float a = 1){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public override string ToString (){ return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public Vector2 center { get { return new Vector2 (x + width / 2, y + height / 2); } }
	}

	public struct Bounds {
		public Vector3 size;
	}

	public static class Mathf {
		public static float Sqrt (float f){ return (float)Math.Sqrt (f); }
		public static float Abs (float f){ return Math.Abs (f); }
		public static int Abs (int value){ return Math.Abs (value); }
		public static float Max (float a, float b){ return Math.Max (a, b); }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max){ return random.Next (min, max); }
	}

	public class Renderer : Component {
		/// <summary>
		/// The size is the local scale, not the world bounds of what is drawn, as in Unity.
		/// </summary>
		public Bounds bounds { get { return new Bounds { size = transform.localScale }; } }
	}

	public class SpriteRenderer : Renderer {
		public Color color = Color.white;
		public int sortingOrder;
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip){ Console.WriteLine ("sound " + clip.name); }
	}

	public class ParticleSystem : Component {
	}

	public class BoxCollider : Component {
		public Vector3 size;
	}

	public class Camera : Component {
		public static Camera main = new Camera ();
		public Color backgroundColor;
	}

	public static class Screen {
		public static int width = 720;
		public static int height = 1280;
	}

	public static class Application {
		public static string persistentDataPath = Directory.CreateDirectory (Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "BlockPuzzle")).FullName;
		public static string identifier = "com.blockpuzzle.game";
		public static event Action quitting;
		public static void OpenURL (string url){ Console.WriteLine ("open " + url); }
		public static void Quit (){
			Console.WriteLine ("quit");
			quitting?.Invoke ();
		}
	}

	public static class Debug {
		public static void Log (object message){ Console.WriteLine (message); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values are kept in memory only for this run; Unity saves them to disk.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static void SetInt (string key, int value){ values [key] = value; }
		public static int GetInt (string key){ return values.GetValueOrDefault (key); }
	}

	public static class Social {
		public static void ShowLeaderboardUI (){ Console.WriteLine ("leaderboard shown"); }
	}

	public class WaitForEndOfFrame {
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds){
		}
	}

	// a prefab: a template object holding the component of class NAME, with blank placeholders for its public fields
	public static class Resources {
		/// <summary>
		/// Builds a prefab from the component class named by the path's last part rather than from
		/// an asset, and never gives null; Unity returns null for a missing path.
		/// </summary>
		public static Object Load (string path){
			string name = path.Substring (path.LastIndexOf ('/') + 1);
			GameObject prefab = new GameObject (name, false);
			Type type = AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (name)).FirstOrDefault (t => t != null && t.IsSubclassOf (typeof(Component)));
			if (type == null) {
				return prefab;
			}
			Component main = prefab.AddComponent (type);
			foreach (FieldInfo f in type.GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				Type kind = f.FieldType;
				if (kind.IsArray) {
					f.SetValue (main, Array.CreateInstance (kind.GetElementType (), new int[kind.GetArrayRank ()]));
				} else if (kind == typeof(GameObject) || kind.IsSubclassOf (typeof(Component))) {
					GameObject child = new GameObject (f.Name, false);
					if (kind == typeof(GameObject)) {
						child.AddComponent<RectTransform> ();
						child.AddComponent<UI.Image> ();
						f.SetValue (main, child);
					} else {
						f.SetValue (main, child.AddComponent (kind));
					}
					child.transform.parent = prefab.transform;
				} else if (kind.IsSubclassOf (typeof(Object))) {
					Object asset = (Object)Activator.CreateInstance (kind);
					asset.name = f.Name;
					f.SetValue (main, asset);
				}
			}
			return prefab;
		}
	}
}

namespace UnityEngine.UI {
	public class Button : Component {
	}

	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Color color = Color.white;
	}
}

namespace UnityEngine.Events {
	public delegate void UnityAction ();
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		static Scene activeScene;
		public static event Action<string> sceneLoaded;

		public static Scene GetActiveScene (){ return activeScene; }

		/// <summary>
		/// Loads at once and raises sceneLoaded within the call; Unity finishes the load in the
		/// next frame.
		/// </summary>
		public static void LoadScene (string sceneName){
			GameObject.Live.Clear ();
			activeScene.name = sceneName;
			Console.WriteLine ("scene " + sceneName);
			sceneLoaded?.Invoke (sceneName);
		}
	}
}
