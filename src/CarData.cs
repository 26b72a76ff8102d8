/// <summary>
/// Bar fractions (0..1) of the upgrade screen's stat bars.
/// </summary>
public class CarData {
	public float _jiasu;
	public float _Maxjiasu;
	public float _danqi;
	public float _daodan;
	public float _xingji;
}
