/*
 * Holds settings and best scores behind one lazily loaded shared instance that SaveLoad reads from
 * and writes to disk. UpdateGameData copies a set of fields from another instance into the shared
 * one. ToBytes and FromBytes convert a subset of fields to and from a fixed binary layout, and
 * their write and read orders must match.
 */
using UnityEngine;
using System.IO;
using System;

[System.Serializable]
public class GameData {
	/// <summary>
	/// Marker written first by ToBytes; FromBytes rejects any stream that starts with another
	/// value.
	/// </summary>
	[NonSerialized]private const int Header = 600673;
	[NonSerialized]private static GameData sharedGameData;

	public bool isHex;
	public bool isAdmobEnable = true;
	public bool isRated;
	public int bestScored;
	public int bestScoredBomb;
	public int bestScoredHard;
	public int bestScoredRotate;
	public int bestScoredEasy;
	public int bestScoredNormal;
	public int bestScoredDoubleCross;
	public int bestScoredHex;
	public int bestScoredBombHex;
	public int bestScoredRotateHex;
	public int numMagicHat;
	public bool isDayMode;	//theme color mode
	public int currentSkinIndex;
	public bool isSoundOff;
	public bool isMusicOff;

	/// <summary>
	/// Chains to the default constructor, so defaults are set before any bytes overwrite them.
	/// </summary>
	public GameData(byte[] b): this(){
		if (b != null) {
			FromBytes (b);
		}
	}
	public GameData(){
		isHex = false;
		isRated = false;
		isAdmobEnable = true;
		bestScored = 0;
		numMagicHat = 3;
		isSoundOff = false;
	}

	public static GameData getSharedGamedata(){
		if (sharedGameData == null) {
			// Only the first call reads the save file; later calls return the same object, and
			// changes persist only when SaveLoad.SaveGame runs.
			sharedGameData = SaveLoad.LoadGame ();
		}
		return sharedGameData;
	}
	public static void UpdateGameData(GameData newGameData){
		if (sharedGameData == null) {
			// With nothing loaded yet, this starts from defaults without reading the save file.
			sharedGameData = new GameData ();
		}
		sharedGameData.isSoundOff = newGameData.isSoundOff;
		sharedGameData.isMusicOff = newGameData.isMusicOff;
		sharedGameData.isAdmobEnable = newGameData.isAdmobEnable;
		sharedGameData.bestScored = newGameData.bestScored;
		sharedGameData.bestScoredBomb = newGameData.bestScoredBomb;
		sharedGameData.bestScoredRotate = newGameData.bestScoredRotate;
		sharedGameData.bestScoredHard = newGameData.bestScoredHard;
		sharedGameData.bestScoredHex = newGameData.bestScoredHex;
		sharedGameData.bestScoredBombHex = newGameData.bestScoredBombHex;
		sharedGameData.bestScoredRotateHex = newGameData.bestScoredRotateHex;
		sharedGameData.numMagicHat = newGameData.numMagicHat;
		sharedGameData.bestScoredEasy = newGameData.bestScoredEasy;
		sharedGameData.bestScoredNormal = newGameData.bestScoredNormal;
	}

	public byte[] ToBytes() {
		MemoryStream mem = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(mem);
		
		// Layout: int header, bool, eight best-score ints, the numMagicHat int and two bools;
		// BinaryWriter writes an int as 4 bytes and a bool as 1, so the payload is 43 bytes.
		writer.Write(Header);
		writer.Write(isAdmobEnable);
		writer.Write(bestScored);
		writer.Write(bestScoredBomb);
		writer.Write(bestScoredHard);
		writer.Write(bestScoredRotate);
		writer.Write(bestScoredDoubleCross);
		writer.Write(bestScoredHex);
		writer.Write(bestScoredBombHex);
		writer.Write(bestScoredRotateHex);
		writer.Write(numMagicHat);
		writer.Write(isSoundOff);
		writer.Write(isMusicOff);

		writer.Close();
		
		byte[] result = mem.GetBuffer();
		mem.Close();
		return result;
	}

	public void FromBytes(byte[] b) {
		BinaryReader reader = new BinaryReader(new MemoryStream(b));
		int header = reader.ReadInt32();
		// A mismatched header throws before any field is changed.
		if (header != Header) {
			throw new UnsupportedMatchFormatException("Board data header " + header + " not recognized.");
		}else {

			isAdmobEnable = reader.ReadBoolean();
			bestScored = reader.ReadInt32();
			bestScoredBomb = reader.ReadInt32();
			bestScoredHard = reader.ReadInt32();
			bestScoredRotate = reader.ReadInt32();
			bestScoredDoubleCross = reader.ReadInt32();
			bestScoredHex = reader.ReadInt32();
			bestScoredBombHex = reader.ReadInt32();
			bestScoredRotateHex = reader.ReadInt32();
			numMagicHat = reader.ReadInt32();
			isSoundOff = reader.ReadBoolean ();
			isMusicOff = reader.ReadBoolean ();
		}
		reader.Close();
		
	}

	public class UnsupportedMatchFormatException: Exception {
		public UnsupportedMatchFormatException(string message): base(message) {}
	}
}
