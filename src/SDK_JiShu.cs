/*
 * On a "true" string, grants 12 of items 1 and 2, calls SetCarBool(1004) and SetLibao(3), and
 * updates the labels. The car buttons are swapped only when the selected id is 1004. The
 * _JiShuLibao sprite is then hidden and the _JiShuLiBao panel is moved to y 8000.
 */
using UnityEngine;

public class SDK_JiShu : MonoBehaviour {

	public UIPanel _JiShuLiBao;
	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _lijigoumai;
	public UISprite _JiShuLibao;
	public UILabel _danqi;
	public UILabel _daodan;
	
	public void OnJiShu(string str)
	{
		if (str != "true") {
			return;
		}
		Player _player = Player.GetInstance ();
		_player.SetItemNum (1, 12);
		_player.SetItemNum (2, 12);
		int count = _player._Missile;
		_daodan.text = count.ToString ();
		int count2 = _player._Nitrogen;
		_danqi.text = count2.ToString ();
		_player.SetCarBool (1004);
		_player.SetLibao (3);
		if (_player.Id == 1004) {
			_suo.transform.localScale = new Vector3 (0f, 0f, 0f);
			_xuanzeditu.transform.localScale = new Vector3 (1f, 1f, 1f);
			_lijigoumai.transform.localScale = new Vector3 (0f, 0f, 0f);
		}
		_JiShuLibao.transform.localScale = new Vector3 (0, 0, 0);
		_JiShuLiBao.transform.localPosition = new Vector3 (0, 8000, 0);
	}
}
