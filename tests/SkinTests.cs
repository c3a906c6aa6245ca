/*
 * Tests for skins and day/night mode. The CanvasSelectSkin prefab gets three hand-built buttons,
 * each an Image with a child Image. Choosing a skin is then checked in the saved data, in the
 * button highlight colours and in a painted tile. The second test toggles day mode from the main
 * menu and checks the camera background.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SkinTests : SceneTest {
	[Fact]
	public void ChoosingASkinSavesItMovesTheHighlightAndPaintsTiles (){
		CanvasSelectSkin dialog = (UnityEngine.Object.Instantiate (Resources.Load ("Prefab/CanvasSelectSkin")) as GameObject).GetComponent<CanvasSelectSkin> ();
		// The dialog's buttons are replaced with three built ones; each child shape Image becomes
		// index 1 of GetComponentsInChildren<Image>.
		dialog.buttons = new Button[3];
		for (int i = 0; i < 3; i++) {
			GameObject button = new GameObject ("button");
			button.AddComponent<Image> ();
			new GameObject ("shape").AddComponent<Image> ().transform.parent = button.transform;
			dialog.buttons [i] = button.AddComponent<Button> ();
		}
		// After a frame, the current skin 0 shows the highlight grey 100.
		MonoBehaviour.RunFrame ();
		Assert.Equal (Utilities.getColorFromRGB (100, 100, 100), dialog.buttons [0].GetComponent<Image> ().color);

		dialog.ButtonSelect (2);
		Assert.Equal ((2, 2), (ThemeModeController.CurrentSkinIndex (), SaveLoad.LoadGame ().currentSkinIndex));
		// Selecting skin 2 turns button 0 back to 160 and highlights button 2 at 100.
		Assert.Equal (Utilities.getColorFromRGB (160, 160, 160), dialog.buttons [0].GetComponent<Image> ().color);
		Assert.Equal (Utilities.getColorFromRGB (100, 100, 100), dialog.buttons [2].GetComponent<Image> ().color);
		GameObject tile = new GameObject ("tile");
		tile.AddComponent<SpriteRenderer> ();
		ThemeModeController.GetTileObject (tile, 0);
		// The tile is painted with the colour of the selected button's shape image.
		Assert.Equal (dialog.buttons [2].GetComponentsInChildren<Image> () [1].color, tile.GetComponent<SpriteRenderer> ().color);
	}

	[Fact]
	public void TheMenuHidesItsImageAndDayNightFlipsTheBackground (){
		Assert.Null (GameObject.Find ("background"));
		Assert.Equal (Utilities.hexToColor ("#444444"), Camera.main.backgroundColor);
		CanvasMainMenu menu = Find<CanvasMainMenu> ();
		// Each toggle is saved and switches the background between #444444 and #DADADA.
		menu.ButtonToogleDayNight ();
		Assert.True (SaveLoad.LoadGame ().isDayMode);
		Assert.Equal (Utilities.hexToColor ("#DADADA"), Camera.main.backgroundColor);
		menu.ButtonToogleDayNight ();
		Assert.False (ThemeModeController.IsDayMode ());
		Assert.Equal (Utilities.hexToColor ("#444444"), Camera.main.backgroundColor);
	}
}
