/*
 * Tests for GameData persistence: a byte round trip, rejection of a wrong header, copying into the
 * shared instance, and SaveLoad writing and reading savedGames.gd in the test's own temporary
 * folder. A file that holds anything other than a saved GameData loads as a new game.
 */
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SaveDataTests : SceneTest {
	[Fact]
	public void GameDataBytesRoundTripRejectAWrongHeaderAndUpdateCopies (){
		GameData data = new GameData { isAdmobEnable = false, bestScored = 7, bestScoredHex = 9, numMagicHat = 5, isMusicOff = true };
		GameData read = new GameData (data.ToBytes ());
		Assert.Equal ((false, 7, 9, 5, true), (read.isAdmobEnable, read.bestScored, read.bestScoredHex, read.numMagicHat, read.isMusicOff));
		// A byte array that does not carry the expected header makes the constructor throw.
		Assert.Throws<GameData.UnsupportedMatchFormatException> (() => new GameData (new byte[64]));

		// Copies the given data into the shared instance, which is then checked field by field.
		GameData.UpdateGameData (data);
		Assert.Equal ((false, 7, 5), (GameData.getSharedGamedata ().isAdmobEnable, GameData.getSharedGamedata ().bestScored, GameData.getSharedGamedata ().numMagicHat));
	}

	[Fact]
	public void SaveLoadGivesTheGameBackAndANewGameForAnyOtherFile (){
		GameData.getSharedGamedata ().bestScored = 12;
		GameData.getSharedGamedata ().currentSkinIndex = 2;
		SaveLoad.SaveGame ();
		Assert.Equal ((12, 2), (SaveLoad.LoadGame ().bestScored, SaveLoad.LoadGame ().currentSkinIndex));

		string path = Application.persistentDataPath + "/savedGames.gd";
		// A valid BinaryFormatter stream of another type (an ArrayList) still loads as a new game,
		// with bestScored 0.
		using (FileStream file = File.Create (path)) {
			new BinaryFormatter ().Serialize (file, new ArrayList ());
		}
		Assert.Equal (0, SaveLoad.LoadGame ().bestScored);
		// Unreadable text also gives a new game, which starts with 3 magic hats.
		File.WriteAllText (path, "garbage");
		Assert.Equal ((0, 3), (SaveLoad.LoadGame ().bestScored, SaveLoad.LoadGame ().numMagicHat));
	}

	[Fact]
	public void ButtonShowTutorialLoadsTheTutorialWithItsFlagsSet (){
		Run ("CanvasMainMenu ButtonShowTutorial");
		Assert.Equal ("TutorialScene", SceneManager.GetActiveScene ().name);
		// The button sets both tutorial flags to 1 before loading the scene.
		Assert.Equal ((1, 1), (PlayerPrefs.GetInt ("ShowTutorial4False"), PlayerPrefs.GetInt ("ShowTutorial3True")));
	}
}
