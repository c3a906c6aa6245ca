/*
 * Turns cube coordinates into world positions. The orientation's coefficients map q and r to x and
 * y, which are scaled per axis by size and shifted by origin, with z left at 0. With pointy, unit
 * size and zero origin, hex (1, 0) lands at (sqrt 3, 0).
 */
using UnityEngine;

public class Layout {
	public static Orientation pointy = new Orientation (Mathf.Sqrt (3), Mathf.Sqrt (3) / 2, 0, 3f / 2);
	public Orientation orientation;
	public Vector3 size;
	public Vector3 origin;

	public Layout (Orientation orientation, Vector3 size, Vector3 origin){
		this.orientation = orientation;
		this.size = size;
		this.origin = origin;
	}

	public static Vector3 HexToPixel (Layout layout, Hex h){
		Orientation M = layout.orientation;
		float x = (M.f0 * h.q + M.f1 * h.r) * layout.size.x;
		float y = (M.f2 * h.q + M.f3 * h.r) * layout.size.y;
		return new Vector3 (x + layout.origin.x, y + layout.origin.y);
	}
}
