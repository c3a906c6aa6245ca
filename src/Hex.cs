/// <summary>
/// A hex cell in cube coordinates; BoardHex shifts points so that q + r + s stays the same.
/// </summary>
public struct Hex {
	public int q;
	public int r;
	public int s;

	public Hex (int q, int r, int s){
		this.q = q;
		this.r = r;
		this.s = s;
	}
}
