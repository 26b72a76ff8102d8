/*
 * On start, fills the header with the player's name, gold and star total, then hides moshizhegai
 * sprites by shrinking them to zero scale as the star total passes thresholds.
 */
using UnityEngine;

public class XuanZheMoShiInit : MonoBehaviour 
{
	public UILabel name;
	public UILabel gold;
	public UILabel xing_num;

	public UISprite moshizhegai2;
	public UISprite moshizhegai3;
	public UISprite moshizhegai4;

	void Start(){
		InitUI ();
	}

	void InitUI(){
		var _player = Player.GetInstance ();
		int starTotal = 0;
		// Sums the first 25 entries, so player_guanka must hold at least 25.
		for (int i = 0; i < 25; i++) {
			starTotal = starTotal + _player.player_guanka [i].guanka_level;
		}
		xing_num.text = starTotal + "";
		name.text = _player.player_name;
		gold.text = _player._gold + "";
		// Highest threshold is tested first, so each tier also hides the lower ones: 65 stars
		// hides moshizhegai2 and moshizhegai3 but not moshizhegai4.
		if (starTotal >= 75) {
			moshizhegai2.transform.localScale = new Vector3 (0, 0, 0);
			moshizhegai3.transform.localScale = new Vector3 (0, 0, 0);
			moshizhegai4.transform.localScale = new Vector3 (0, 0, 0);
		}else if(starTotal >= 60){
			moshizhegai2.transform.localScale = new Vector3 (0, 0, 0);
			moshizhegai3.transform.localScale = new Vector3 (0, 0, 0);
		}else if(starTotal >= 12){
			moshizhegai2.transform.localScale = new Vector3 (0, 0, 0);
		}
	}
}
