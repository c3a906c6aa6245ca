/*
 * Builds a hex block. isSmall always picks index 4, the default BlockOne; otherwise indices 0 to 4
 * are equally likely. The index is kept as shapeIndex.
 */
using UnityEngine;

public class HexBlockRandomData {
	public static BlockInfo GetRandomBlockInfo (bool isSmall){
		int index = isSmall ? 4 : Random.Range (0, 5);
		BlockInfo info;
		switch (index) {
		case 0:
			info = new BlockC ();
			break;
		case 1:
			info = new BlockI ();
			break;
		case 2:
			info = new BlockL ();
			break;
		case 3:
			info = new BlockLF ();
			break;
		default:
			info = new BlockOne ();
			break;
		}
		info.shapeIndex = index;
		return info;
	}
}
