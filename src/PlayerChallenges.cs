using UnityEngine;

/// <summary>
/// Plain data holder, not a MonoBehaviour, so it must be created with new.
/// </summary>
public class PlayerChallenges {
	//玩家名字
	public string PlayerName;
	//玩家ID
	public int PlayerID;
	//玩家加速时间
	
	public float PlayerJiasu;
	//玩家最大加速时间
	public float PlayerMaxjiasu;
	//玩家导弹时间
	public float PlayerDaodanTime;
	public float PlayerDanqiTime;
}
