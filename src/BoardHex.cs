/*
 * Records the taken cells of a radius-4 hexagonal board in cube coordinates, stored in a square
 * array offset by radius. CanPlace tries every shift of the block. A shift fails when any moved
 * point has a coordinate beyond radius, which is off the board, or lands on a taken cell.
 */
using UnityEngine;

public class BoardHex {
	public static float tileHeight = 1;
	public static float tileWidth = tileHeight * Mathf.Sqrt (3) / 2;
	public static int radius = 4;
	public bool[,] cells = new bool[2 * radius + 1, 2 * radius + 1];

	public bool CanPlace (Hex[] points){
		for (int q = -radius; q <= radius; q++) {
			for (int r = -radius; r <= radius; r++) {
				if (Fits (points, q, r)) {
					return true;
				}
			}
		}
		return false;
	}

	bool Fits (Hex[] points, int q, int r){
		foreach (Hex point in points) {
			// Shifting s by -q-r keeps q + r + s unchanged.
			Hex hex = new Hex (point.q + q, point.r + r, point.s - q - r);
			if (Mathf.Abs (hex.q) > radius || Mathf.Abs (hex.r) > radius || Mathf.Abs (hex.s) > radius || cells [hex.q + radius, hex.r + radius]) {
				return false;
			}
		}
		return true;
	}
}
