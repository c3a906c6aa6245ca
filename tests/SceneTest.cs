/*
 * Base class for scene tests. Its constructor captures console output, points persistentDataPath
 * at a new temporary folder, clears the cached shared GameData, and loads the main menu through
 * Program.BuildScene. Parallel runs are off because all of this state is static.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// each test starts on the main menu, as the player builds it, with no saved game
public class SceneTest {
	protected StringWriter output = new StringWriter ();

	public SceneTest (){
		Console.SetOut (output);
		Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;
		// Reflection nulls the private static cache, dropping the instance a previous test left.
		typeof(GameData).GetField ("sharedGameData", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		// Removing the handler before adding it keeps it registered once, although every test
		// constructs a new SceneTest.
		SceneManager.sceneLoaded -= Program.BuildScene;
		SceneManager.sceneLoaded += Program.BuildScene;
		SceneManager.LoadScene (VersionConfig.SCENE_MAIN_MENU_NAME);
		MonoBehaviour.RunFrame ();
	}

	protected static void Run (string command){
		Program.Run (command);
		// One frame runs after each command so that its effects are in place before the asserts.
		MonoBehaviour.RunFrame ();
	}

	protected static T Find<T> () where T : Component {
		return UnityEngine.Object.FindObjectOfType<T> ();
	}
}
