/*
 * Keeps one lazily created set of square-grid block shapes and colors, and GetRandomBlock picks a
 * shape uniformly. Each shape is an int grid where 1 marks a filled cell. There are three full
 * squares, bars of length 2 to 5 in both directions, and all four turns of the 2- and 3-wide
 * corners, 19 shapes in all.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlockRandomData {
	private static BlockRandomData sharedInstance;
	public Color[] shapeColors;
	public List<int[,]> blocks = new List<int[,]> ();

	public static BlockRandomData getSharedInstance (){
		if (sharedInstance == null) {
			sharedInstance = new BlockRandomData ();
		}
		return sharedInstance;
	}

	public BlockRandomData (){
		shapeColors = new Color[] {
			Utilities.hexToColor ("#7B8ED5"), Utilities.hexToColor ("#FFC63E"), Utilities.hexToColor ("#5BD99A"),
			Utilities.hexToColor ("#EC6A57"), Utilities.hexToColor ("#4DC3E3"), Utilities.hexToColor ("#DC6598"),
			Utilities.hexToColor ("#98DC55")
		};
		blocks.Add (Filled (1, 1));
		blocks.Add (Filled (2, 2));
		blocks.Add (Filled (3, 3));
		for (int n = 2; n <= 5; n++) {
			blocks.Add (Filled (n, 1));
			blocks.Add (Filled (1, n));
		}
		for (int n = 2; n <= 3; n++) {
			int[,] corner = new int[n, n];
			for (int i = 0; i < n; i++) {
				// Fills the first row and the first column: n = 3 marks (0,0), (1,0), (2,0), (0,1)
				// and (0,2).
				corner [i, 0] = corner [0, i] = 1;
			}
			for (int turn = 0; turn < 4; turn++) {
				blocks.Add (corner);
				corner = Board.Rotate90 (corner);
			}
		}
	}

	static int[,] Filled (int width, int height){
		int[,] block = new int[width, height];
		for (int i = 0; i < width; i++) {
			for (int j = 0; j < height; j++) {
				block [i, j] = 1;
			}
		}
		return block;
	}

	public int[,] GetRandomBlock (){
		return blocks [Random.Range (0, blocks.Count)];
	}
}
