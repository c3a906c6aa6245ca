/*
 * Saves the shared GameData with BinaryFormatter to a file under the app's persistent data path
 * and reads it back. Loading falls back to a default GameData when the file is missing or cannot
 * be deserialized.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;

public static class SaveLoad  {
	
	public static void SaveGame (){
		// If nothing has been loaded yet, this reads the existing file before overwriting it.
		GameData gameData = GameData.getSharedGamedata();
		
		BinaryFormatter bf = new BinaryFormatter ();
		FileStream file = File.Create (Application.persistentDataPath + "/savedGames.gd");
		bf.Serialize(file, gameData);
		file.Close();
	}

	public static GameData LoadGame (){
		Debug.Log (Application.persistentDataPath);
		GameData gameData;
		
		if (File.Exists (Application.persistentDataPath + "/savedGames.gd")) {
			
			FileStream file = File.Open (Application.persistentDataPath + "/savedGames.gd", FileMode.Open);
			try{
				
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Binder = new GameDataBinder();
				gameData = (GameData)formatter.Deserialize(file);
			}catch(System.Exception){
				gameData = new GameData ();
			}finally{
				file.Close ();
			}
		} else {
			gameData= new GameData ();
			gameData.numMagicHat = 3;
		}
		
		return gameData;
	}

	// only the save data type may be read back from the file
	private sealed class GameDataBinder : SerializationBinder {
		public override System.Type BindToType (string assemblyName, string typeName){
			if (typeName == typeof(GameData).FullName) {
				return typeof(GameData);
			}
			throw new SerializationException ("Unexpected type " + typeName);
		}
	}
}
