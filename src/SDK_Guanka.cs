/*
 * On a "true" string, passes the player's award value to SetAward2 when that value is 1 to 5, then
 * moves the panel to y 2000. Any other award value skips SetAward2, but the panel still moves.
 */
using UnityEngine;

public class SDK_Guanka : MonoBehaviour {

	public UIPanel panel;

	public void OnReset(string str)
	{
		if (str != "true") {
			return;
		}
		Player _player = Player.GetInstance ();
		if(_player.award == 1)
		{
			_player.SetAward2(1);
		}
		else if( _player.award == 2)
		{
			_player.SetAward2(2);
		}
		else if( _player.award == 3)
		{
			_player.SetAward2(3);
		}
		else if( _player.award == 4)
		{
			_player.SetAward2(4);
		}
		else if( _player.award == 5)
		{
			_player.SetAward2(5);
		}
		panel.transform.localPosition = new Vector3 (0,2000,0);
	}
}
