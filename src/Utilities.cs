/*
 * Helpers for object arrays indexed by hex and offset by N, for colors from 0–255 channels or a
 * "#RRGGBB" string, and for a coroutine that counts a Text from start to end in ten timed steps.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Utilities {
	public static void SetHexMatrixValue (GameObject[,] matrix, int N, Hex hex, GameObject value){
		matrix [hex.q + N, hex.r + N] = value;
	}

	public static GameObject GetHexMatrixValue (GameObject[,] matrix, int N, Hex hex){
		return matrix [hex.q + N, hex.r + N];
	}

	public static Color getColorFromRGB (int r, int g, int b){
		return new Color (r / 255f, g / 255f, b / 255f);
	}

	public static Color hexToColor (string hex){
		int rgb = System.Convert.ToInt32 (hex.Substring (1), 16);
		// "#FF8000" gives channels 255, 128 and 0, so about (1, 0.502, 0).
		return getColorFromRGB (rgb >> 16 & 255, rgb >> 8 & 255, rgb & 255);
	}

	public static IEnumerator CoroutineIncreasePoint (Text text, float time, int start, int end){
		int steps = 10;
		for (int i = 1; i <= steps; i++) {
			// Integer division is used: counting from 0 to 25 shows 2, 5, 7 and so on, and ends
			// exactly at 25.
			text.text = (start + (end - start) * i / steps).ToString ();
			yield return new WaitForSeconds (time / steps);
		}
	}
}
