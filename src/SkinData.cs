/*
 * Picks the background colour: with isHaveBgrColor set, one of two fixed colours chosen by day
 * mode, otherwise white. Only the one-argument constructor sets that flag, so four-argument skins
 * get white.
 */
using UnityEngine;

public class SkinData {
	private Sprite bgrSprite;
	private Sprite blockSprite;
	public bool isHaveBgrColor;
	private static Sprite tileSpritePrefab;
	private static Sprite tileSpriteBgrPrefab;
	public SkinData (string blockNameVal){
		isHaveBgrColor = true;
	}

	public SkinData (string blockNameVal, string blockDayNameVal, string bgrNameVal , string bgrDayNameVal){
	}
	public Color GetBgrColor(){
		if (isHaveBgrColor == true) {
			if (ThemeModeController.IsDayMode ()) {
				return Utilities.hexToColor ("#DADADA");
			} else {
				return Utilities.hexToColor ("#444444");
			}
			
		} else {
			return Color.white;
		}
	}
}
