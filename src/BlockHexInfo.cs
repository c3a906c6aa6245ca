/*
 * Defines piece shapes as hex points in cube coordinates (q, r, s summing to zero), each with the
 * radius N of the grid that holds it, and rotates them in 60-degree steps. Each shape constructor
 * starts from a fixed layout and then applies zero to five random rotations.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class BlockC : BlockInfo {
	public BlockC() : base(){
		N = 1;
		points = new Hex[4] {new Hex(0,1,-1), new Hex(-1,0,1), new Hex(-1,1,0),  new Hex(1,0,-1) };
		RandomRotation ();
	}
}
public class BlockI : BlockInfo {
	public BlockI() : base(){
		N = 2;
		points = new Hex[4] {new Hex(1,-2,1), new Hex(0,-1,1),new Hex(-1,0,1),new Hex(-2,1,1) };
		RandomRotation ();
	}
}
public class BlockL : BlockInfo {
	public BlockL() : base(){
		N = 1;
		points = new Hex[4] {new Hex(0,0,0),new Hex(0,1,-1),new Hex(-1,1,0), new Hex(0,-1,1) };
		RandomRotation ();
	}
}

public class BlockLF : BlockInfo {
	public BlockLF() : base(){
		N = 1;
		points = new Hex[4] {new Hex(0,0,0),new Hex(0,1,-1),new Hex(-1,0,1), new Hex(0,-1,1) };
		RandomRotation ();
	}
}
public class BlockOne : BlockInfo {
	public BlockOne() : base(){
		N = 1;
		points = new Hex[1] {new Hex(0,0,0) };
		RandomRotation ();
	}
}
public class BlockInfo {
	public int N;
	public Hex[] points;
	public int shapeIndex;
	public BlockInfo(){
	}

	public void RandomRotation(){
		// The upper bound is exclusive, giving 0 to 5 turns.
		int numberRotate = UnityEngine.Random.Range (0, 6);

		for (int i = 1; i <= numberRotate; i++) {
			Rotate60 ();
		}
	}

	public void Rotate60(){
		points = GetRotate60Points (points);
	}
	public static Hex[] GetRotate60Points(Hex[] listPoints){
		List<Hex> list = new List<Hex> ();
		foreach(Hex p in listPoints){
			// (q, r, s) becomes (-s, -q, -r), a 60-degree turn about the origin: (1, 0, -1)
			// becomes (1, -1, 0). Distance from the origin is kept, so points stay inside radius
			// N, and output order matches input order.
			list.Add(new Hex(-p.s , -p.q, -p.r));
		}
		return list.ToArray ();
	}
}
