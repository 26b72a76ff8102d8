/// <summary>
/// A copy of the current car's levels and stats, as Player.RetuenCarDate gives it.
/// </summary>
public class CarAttribute {
	public int nItemLevel_jiasu;
	public int nItemLevel_Maxjiasu;
	public int nItemLevel_daodan;
	public int nItemLevel_danqi;
	public float _jiasu;
	public float _Maxjiasu;
	public float _DanqiTime;
	public float _DaodanTime;
}
