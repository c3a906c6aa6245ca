/// <summary>
/// Records the taken cells of a 10 by 10 grid and checks whether a 0/1 block, indexed [x, y], fits
/// anywhere. CanPlace tries each offset that keeps the block's box on the board, and Fits fails if
/// any 1 cell lands on a taken one. Rotate90 returns a new array with its sides swapped, moving
/// cell (i, j) to (height-1-j, i).
/// </summary>
public class Board {
	public static int matrixWidth = 10;
	public static int matrixHeight = 10;
	public bool[,] cells = new bool[matrixWidth, matrixHeight];

	public bool CanPlace (int[,] block){
		for (int x = 0; x + block.GetLength (0) <= cells.GetLength (0); x++) {
			for (int y = 0; y + block.GetLength (1) <= cells.GetLength (1); y++) {
				if (Fits (block, x, y)) {
					return true;
				}
			}
		}
		return false;
	}

	bool Fits (int[,] block, int x, int y){
		for (int i = 0; i < block.GetLength (0); i++) {
			for (int j = 0; j < block.GetLength (1); j++) {
				if (block [i, j] == 1 && cells [x + i, y + j]) {
					return false;
				}
			}
		}
		return true;
	}

	public static int[,] Rotate90 (int[,] block){
		int width = block.GetLength (0);
		int height = block.GetLength (1);
		int[,] turned = new int[height, width];
		for (int i = 0; i < width; i++) {
			for (int j = 0; j < height; j++) {
				turned [height - 1 - j, i] = block [i, j];
			}
		}
		return turned;
	}
}
