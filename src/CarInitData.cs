/// <summary>
/// One car's saved stats and upgrade levels (GameData.Car1 … Car6).
/// </summary>
public class CarInitData {
	public float nMaxjiasu;
	public float nJiasu;
	public int nItemLevel_jiasu;
	public int nItemLevel_Maxjiasu;
	public int nItemLevel_daodan;
	public int nItemLevel_danqi;
	public float nDaoDanTime;
	public float nDanQiTime;
}
