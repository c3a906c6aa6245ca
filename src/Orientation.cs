/// <summary>
/// Four coefficients for Layout.HexToPixel: f0 and f1 weight q and r for x, and f2 and f3 weight
/// them for y.
/// </summary>
public class Orientation {
	public float f0;
	public float f1;
	public float f2;
	public float f3;

	public Orientation (float f0, float f1, float f2, float f3){
		this.f0 = f0;
		this.f1 = f1;
		this.f2 = f2;
		this.f3 = f3;
	}
}
