/*
 * On a "true" string, grants 10 of items 1 and 2, refreshes the daodan and danqi labels, moves the
 * panel away and restores timeScale to 1.
 */
using UnityEngine;

public class SDK_ItemSpree : MonoBehaviour {

	public UIPanel panel;
	public UILabel danqi;
	public UILabel daodan;
	
	public void OnItemSpree(string str)
	{
		if (str != "true") {
			return;
		}
		Player _player = Player.GetInstance ();
		// Outside the PlayerChallenge scene, the scene's SocketUI and No2UI also get 10 each.
		if (Application.loadedLevelName != "PlayerChallenge") {
			FindObjectOfType<SocketUI> ().AddSocket (10);
			FindObjectOfType<No2UI> ().AddNo2 (10);
		}
		_player.SetItemNum (1, 10);
		_player.SetItemNum (2, 10);
		daodan.text = _player._Missile.ToString ();
		danqi.text = _player._Nitrogen.ToString ();
		panel.transform.localPosition = new Vector3 (0,-6000,0);
		Time.timeScale = 1;
	}
}
