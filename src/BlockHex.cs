/*
 * Builds a hex-tile piece from a shape description and keeps it in step as it is rotated,
 * re-themed, animated and dragged. RandomBlock must run first. It takes or picks a BlockInfo,
 * spawns one child tile per hex point and records each tile in hexMatrix under its hex. It then
 * sizes and pivots the RectTransform around the tiles' bounding box and sizes the collider.
 * RotateBy60 rotates the shape's points and moves the tile references to match, while getCenter,
 * UpdateSkin, the hint animation and the sorting-order methods work on the children created there.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;

public class BlockHex : MonoBehaviour {

	public Color color;
	public int[,] renderMatrix;
	/// <summary>
	/// Tile objects keyed by hex coordinate through Utilities with the shape's N; sized (2N+1) by
	/// (2N+1), with slots not in the shape left null.
	/// </summary>
	public GameObject[,] hexMatrix;
	/// <summary>
	/// Nominal size of the whole (2N+1)-wide hex grid, not of the tiles actually present; the real
	/// sizes below hold that.
	/// </summary>
	public float blockWidth;
	public float blockHeight;

	//real image width height
	public float realBlockWidth;
	/// <summary>
	/// Both real sizes come from the bounding box of the tiles actually placed, so a single-tile
	/// block measures one tile.
	/// </summary>
	public float realBlockHeight;

	public Vector3 posInBlockList;
	public GameObject tilePrefab;
	public BlockInfo blockInfo;
	private Layout hexLayout;
	public GameObject testTile;
	private GameObject tileCenter;

	public int shapeIndex;
	/// <summary>
	/// Cycles 0, 60, ..., 300 in RotateBy60.
	/// </summary>
	private int rotateDegree = 0;
	public Button rotateButtonPrefab;
	public Button rotateButton;
	public UnityAction rotateButtonAction;

	public Vector2 getMatrixSize(){
		return new Vector2 ();
	}

	// Use this for initialization
	void Start () {	
	}

	

	/// <summary>
	/// Uses the given info when it is non-null, otherwise a random shape of the requested size
	/// class.
	/// </summary>
	public void RandomBlock (bool isSmall, BlockInfo info){
		if (info != null) {
			blockInfo = info;
		} else {
			blockInfo = HexBlockRandomData.GetRandomBlockInfo (isSmall);
		}
		shapeIndex = blockInfo.shapeIndex;
		int N = blockInfo.N;

		hexMatrix = new GameObject[2 * N + 1 , 2 * N + 1];

		// Tile positions come from a pointy-top layout whose hex size is the board tile height
		// divided by 2.3, while the size arithmetic below uses the full board tile height.
		float tileHeight = BoardHex.tileHeight/2.3f ;
		hexLayout = new Layout (Layout.pointy, new Vector3 (tileHeight,tileHeight), new Vector3(0,0));

		float scaleFactor = 1;

		tileHeight = BoardHex.tileHeight;
		// Flat-to-flat width of a pointy hex. Rows overlap by a quarter height, so with N = 1 and
		// tile height 1 the grid height is 3 × 0.75 + 0.25 = 2.5 and its width is 3 × 0.866 ≈ 2.6.
		float tileWidth = BoardHex.tileHeight * Mathf.Sqrt(3) / 2;

		//calculate width height
		blockHeight = (2*N + 1) * tileHeight * 0.75f + tileHeight*0.25f;
		blockWidth =  (2*N + 1) * tileWidth;

		// Start at the opposite extremes so the first tile sets all four bounds.
		float furthestX = float.MinValue;
		float furthestY = float.MinValue;

		float nearestX = float.MaxValue;
		float nearestY = float.MaxValue;


		foreach (Hex currentHex in blockInfo.points) {
			Vector3 pointPixel = Layout.HexToPixel (hexLayout, currentHex);
			GameObject tile = Instantiate (tilePrefab, pointPixel , gameObject.transform.rotation) as GameObject;
			tile.name = "Block Tile " + currentHex.q + "\t" + currentHex.r + "\t" + currentHex.s;
			ThemeModeController.GetTileObject (tile, blockInfo.shapeIndex);			
			tile.GetComponent<TileHex> ().shapeIndex = blockInfo.shapeIndex;
			tile.transform.parent = gameObject.transform;
			// Scale so each tile's rendered width matches the board tile width, measured at the
			// prefab's current scale.
			scaleFactor = (BoardHex.tileWidth) / tile.GetComponent<Renderer>().bounds.size.x;

			//set size
			tile.transform.localScale = Vector3.one * scaleFactor;
			Utilities.SetHexMatrixValue (hexMatrix, N, currentHex,tile);

			//calculate width height


			Vector3 tileBottomLeft = new Vector3 (pointPixel.x - tileWidth / 2 , pointPixel.y - tileHeight / 2);
			// Each tile counts as a tileWidth × tileHeight rectangle around its centre when
			// growing the bounding box.
			Vector3 tileTopRight = new Vector3 (pointPixel.x + tileWidth / 2 , pointPixel.y + tileHeight / 2);

			if (tileBottomLeft.x < nearestX) {
				nearestX = tileBottomLeft.x;
			}

			if (tileBottomLeft.y < nearestY) {
				nearestY = tileBottomLeft.y;
			}

			if (tileTopRight.x > furthestX) {
				furthestX = tileTopRight.x;
			}

			if (tileTopRight.y > furthestY) {
				furthestY = tileTopRight.y;
			}
		}
		// Midpoint of the tiles' bounding box in the block's layout space.
		float centerX = nearestX + Mathf.Abs (nearestX - furthestX) / 2;
		float centerY = nearestY + Mathf.Abs (nearestY - furthestY) / 2;



		realBlockWidth = Mathf.Abs (furthestX - nearestX);
		realBlockHeight = Mathf.Abs (furthestY - nearestY);

		//add center tile
		GameObject centerObject = Instantiate (tilePrefab, Vector3.zero , gameObject.transform.rotation) as GameObject;
		centerObject.GetComponent<SpriteRenderer> ().sortingOrder = 99;
		ThemeModeController.GetTileObject (centerObject, 0);			
		centerObject.transform.parent = gameObject.transform;
		centerObject.GetComponent<SpriteRenderer> ().color = Color.clear;
		scaleFactor = (BoardHex.tileWidth / centerObject.GetComponent<Renderer> ().bounds.size.x);
		centerObject.transform.localScale = Vector3.one * scaleFactor;
		// The centre tile is invisible and parented while at world origin, so it follows the block
		// and getCenter reads its world position.
		tileCenter = centerObject;

		///////////////
		float newScaleX = (centerX - (-blockWidth/2)) / blockWidth;
		float newScaleY = (centerY - (-blockHeight/2)) / blockHeight;

		// The pivot fractions above map the tiles' centre from -blockWidth/2..blockWidth/2 onto
		// 0..1: a centre at 0 gives 0.5, at blockWidth/4 gives 0.75. The rect is then sized to
		// blockWidth × blockHeight about its current centre and pivoted there.
		RectTransform rectTranform = GetComponent<RectTransform> ();
		rectTranform.offsetMin = new Vector2 (rectTranform.rect.center.x - blockWidth / 2, rectTranform.rect.center.y - blockHeight / 2);
		rectTranform.offsetMax = new Vector2 (rectTranform.rect.center.x + blockWidth / 2, rectTranform.rect.center.y + blockHeight / 2);

		rectTranform.pivot = new Vector2 (newScaleX, newScaleY);

		int R = 1;
		float blockRadiusHeight = (2*R + 1) * tileHeight * 0.75f + tileHeight*0.25f;
		float blockRadiusWidth =  (2*R + 1) * tileWidth;

		// The radius-1 footprint (R = 1, 2.5 tiles high, 3 tiles wide) is the minimum, so a
		// single-tile block still gets a collider about three tiles across.
		GetComponent<BoxCollider>().size = new Vector3 (Mathf.Max(realBlockWidth, blockRadiusWidth), Mathf.Max(realBlockHeight, blockRadiusHeight), 0);
	}


	/////////////

	public int RotateBy60(){
		rotateDegree += 60;
		if (rotateDegree == 360)
			rotateDegree = 0;
		
		// Tile objects are gathered in points order and their slots cleared first, so no slot
		// vacated by the rotation keeps a stale reference.
		System.Collections.ArrayList arrayList = new System.Collections.ArrayList ();
		foreach (Hex point in blockInfo.points) {
			arrayList.Add (Utilities.GetHexMatrixValue (hexMatrix, blockInfo.N, point));
			Utilities.SetHexMatrixValue (hexMatrix, blockInfo.N, point, null);
		}

		blockInfo.Rotate60 ();

		int index = 0;
		// Rotate60 keeps point order, so the i-th saved object goes to the i-th rotated point;
		// only the matrix changes, no tile transform is moved here.
		foreach (Hex point in blockInfo.points) {
			GameObject cube = (GameObject)arrayList [index];
			Utilities.SetHexMatrixValue (hexMatrix, blockInfo.N, point, cube);

			index++;
		}
		return rotateDegree;
	}
	public Vector3 getCenter(){
		return tileCenter.transform.position;
	}
	public int getPointScrored(){
		// One point per tile in the shape.
		return blockInfo.points.Length;
	}
	public void UpdateSkin(){
		foreach (Hex point in blockInfo.points) {
			GameObject cube = Utilities.GetHexMatrixValue (hexMatrix, blockInfo.N , point );
			if (cube != null) {
				// Each tile is re-themed with its own stored shapeIndex; empty slots are skipped.
				ThemeModeController.GetTileObject (cube, cube.GetComponent<TileHex> ().shapeIndex);
			}
		}
	}
	public void RunHintAnimation(Vector3 blockHintScale){
		// Pulses between the current scale and 1.2 times the given scale, starting after 0.2 s
		// with 0.3 s per half-cycle, until StopRunHintAnimation.
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", blockHintScale * 1.2f, 
			"delay", 0.2f, "time", 0.3f,
			"loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.easeInOutBack));
	}
	public void StopRunHintAnimation(Vector3 blockHintScale){
		// Stop first so the running tween cannot overwrite the restored scale.
		iTween.Stop (gameObject);
		gameObject.transform.localScale = blockHintScale;
	}

	
	public void SetChildDragState(){
		foreach (Transform child in transform) {
			// Applies to every child, including the invisible centre tile.
			child.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 99;
		}
	}

	public void SetChildNormalState(){
		foreach (Transform child in transform) {
			child.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 0;
		}
	}

	public Rect getTopLeftTileRect(){
		// Rect y is the bottom edge, so this is the one-tile cell at the left edge whose top
		// touches the top of the blockWidth × blockHeight area centred on transform.position.
		return new Rect (transform.position.x - blockWidth / 2, transform.position.y + blockHeight / 2 - BoardHex.tileHeight, BoardHex.tileWidth, BoardHex.tileHeight);
	}

	// Update is called once per frame
	void Update () {	
	}
}
