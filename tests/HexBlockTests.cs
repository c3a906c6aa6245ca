/*
 * Tests for hex blocks: a BlockHex built from a BlockC and turned in 60-degree steps, and each
 * block shape coming back to its starting points after six turns.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HexBlockTests : SceneTest {
	[Fact]
	public void ABlockCIsBuiltAndTurnedBy60Degrees (){
		// A minimal tile prefab and block object give RandomBlock the components it uses.
		GameObject tile = new GameObject ("tile");
		tile.AddComponent<SpriteRenderer> ();
		tile.AddComponent<TileHex> ();
		GameObject blockObject = new GameObject ("block");
		blockObject.AddComponent<RectTransform> ();
		blockObject.AddComponent<BoxCollider> ();
		BlockHex block = blockObject.AddComponent<BlockHex> ();
		block.tilePrefab = tile;
		block.RandomBlock (false, new BlockC ());
		Assert.Equal (4, block.getPointScrored ());
		Assert.Equal (5, blockObject.GetComponentsInChildren<TileHex> ().Length);

		Hex first = block.blockInfo.points [0];
		GameObject firstTile = Utilities.GetHexMatrixValue (block.hexMatrix, block.blockInfo.N, first);
		Assert.Equal ("Block Tile " + first.q + "\t" + first.r + "\t" + first.s, firstTile.name);
		Assert.Equal (60, block.RotateBy60 ());
		// A 60-degree turn maps cube coordinates (q, r, s) to (-s, -q, -r); for example, (1, -1,
		// 0) becomes (0, -1, 1). The same tile object must be found there.
		Assert.Same (firstTile, Utilities.GetHexMatrixValue (block.hexMatrix, block.blockInfo.N, new Hex (-first.s, -first.q, -first.r)));
		// The returned angle keeps adding 60 and wraps to 0 after the sixth turn.
		Assert.Equal (new[] { 120, 180, 240, 300, 0 }, Enumerable.Range (0, 5).Select (i => block.RotateBy60 ()));
	}

	[Fact]
	public void SixTurnsBringEveryShapeBackAndASmallBlockIsBlockOne (){
		foreach (BlockInfo info in new BlockInfo[] { new BlockC (), new BlockI (), new BlockL (), new BlockLF (), new BlockOne () }) {
			Hex[] points = info.points;
			for (int i = 0; i < 6; i++) {
				info.Rotate60 ();
			}
			Assert.Equal (points, info.points);
		}
		// Asking for a small block gives a BlockOne.
		Assert.IsType<BlockOne> (HexBlockRandomData.GetRandomBlockInfo (true));
	}
}
