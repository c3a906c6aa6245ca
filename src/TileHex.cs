/*
 * Unity component whose only state is one integer, shapeIndex.
 */
using UnityEngine;

public class TileHex : MonoBehaviour {
	public int shapeIndex;
}
