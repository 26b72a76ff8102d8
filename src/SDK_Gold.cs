/*
 * Credits gold after a string callback reports "true". Each OnGold method adds a fixed amount,
 * refreshes the gold label, moves Panel_Gold to y -4000 and hides the close button by setting its
 * scale to zero.
 */
using UnityEngine;

public class SDK_Gold : MonoBehaviour {

	public UILabel gold;
	public UIPanel Panel_Gold;
	public UIPanel panel_GoldLibao;
	public UISprite button_close;

	/// <summary>
	/// Any argument other than exactly "true", including null, leaves the gold untouched.
	/// </summary>
	public void OnGold1(string str)
	{
		if (str != "true") {
			return;
		}
		Player _player = Player.GetInstance ();
		// OnGold1 to OnGold3 add 60000, 150000 and 258000 in turn.
		_player.AddGold (60000);
		gold.text = _player._gold.ToString ();
		Panel_Gold.transform.localPosition = new Vector3 (0, -4000, 0);
		button_close.transform.localScale = new Vector3 (0, 0, 0);
	}
	public void OnGold2(string str)
	{
		if (str != "true") {
			return;
		}
		Player _player = Player.GetInstance ();
		_player.AddGold (150000);
		gold.text = _player._gold.ToString ();
		Panel_Gold.transform.localPosition = new Vector3 (0, -4000, 0);
		button_close.transform.localScale = new Vector3 (0, 0, 0);
	}
	public void OnGold3(string str)
	{
		if (str != "true") {
			return;
		}
		Player _player = Player.GetInstance ();
		_player.AddGold (258000);
		gold.text = _player._gold.ToString ();
		Panel_Gold.transform.localPosition = new Vector3 (0, -4000, 0);
		button_close.transform.localScale = new Vector3 (0, 0, 0);
	}
	/// <summary>
	/// This is the largest amount, 300000. Unlike the other three methods, it also moves
	/// panel_GoldLibao away to y 12000.
	/// </summary>
	public void OnGold4(string str)
	{
		if (str != "true") {
			return;
		}
		Player _player = Player.GetInstance ();
		_player.AddGold (300000);
		gold.text = _player._gold.ToString ();
		panel_GoldLibao.transform.localPosition = new Vector3 (0, 12000, 0);
		Panel_Gold.transform.localPosition = new Vector3 (0, -4000, 0);
		button_close.transform.localScale = new Vector3 (0, 0, 0);
	}
}
