/*
 * Keeps theme choices in the shared game data and saves at once when day mode is toggled or a skin
 * index is chosen. UpdateThemMode and InitCurrentSkin call each other. When there is no skin yet,
 * SkinData is built for "block" plus the skin index, and then the camera background takes its
 * color.
 */
using UnityEngine;

public class ThemeModeController {
	private static SkinData currentSkin;

	public static bool IsDayMode (){
		return GameData.getSharedGamedata ().isDayMode;
	}

	public static bool ToogleThemeMode (){
		GameData gameData = GameData.getSharedGamedata ();
		gameData.isDayMode = !gameData.isDayMode;
		SaveLoad.SaveGame ();
		UpdateThemMode ();
		return gameData.isDayMode;
	}

	public static void UpdateThemMode (){
		if (currentSkin == null) {
			InitCurrentSkin ();
		} else {
			Camera.main.backgroundColor = currentSkin.GetBgrColor ();
		}
	}

	public static int CurrentSkinIndex (){
		return GameData.getSharedGamedata ().currentSkinIndex;
	}

	public static void UpdateToSkinIndex (int index){
		GameData.getSharedGamedata ().currentSkinIndex = index;
		SaveLoad.SaveGame ();
		InitCurrentSkin ();
	}

	public static void InitCurrentSkin (){
		currentSkin = new SkinData ("block" + CurrentSkinIndex ());
		UpdateThemMode ();
	}

	public static void GetTileObject (GameObject tile, int shapeIndex){
		Color[] colors = BlockRandomData.getSharedInstance ().shapeColors;
		// The skin index shifts the palette: shape 2 with skin 6 and 7 colors gives (2 + 6) % 7 =
		// 1, the second color.
		tile.GetComponent<SpriteRenderer> ().color = colors [(shapeIndex + CurrentSkinIndex ()) % colors.Length];
	}
}
