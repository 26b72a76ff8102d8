/*
 * Handles buying the currently selected car with gold. It reads the car id from the Player
 * singleton, charges a fixed price for that id, and on success calls SetCarBool and swaps which
 * sprites are visible. When UseGold refuses the charge, the pOneCar panel is brought to the origin
 * so it appears. OnCloseOneCar moves that panel away again and resets Time.timeScale to 1. Sprites
 * are shown or hidden by setting their scale to one or zero.
 */
using UnityEngine;

public class OnBuyOneCars : MonoBehaviour {

	public UIPanel pOneCar;
	public UISprite Ok_gaizhuang;
	public UISprite No_gaizhuang;
	public UISprite _suo;
	public UISprite _xuanzeditu;
	public UISprite _goumaiCar;
	public UILabel gold;

	/// <summary>
	/// The price rises by 60000 for each id step: 1002 costs 60000 and 1006 costs 300000. Any id
	/// outside 1002 to 1006 does nothing at all.
	/// </summary>
	public void OnBuyOneCar()
	{
		Player _player = Player.GetInstance ();
		if (_player.Id == 1002) {
			// Only a true result from UseGold unlocks the car. The gold label is read back from
			// _player._gold after the charge, so it shows the reduced balance.
			bool b = _player.UseGold(60000);
			if(b)
			{
				_player.SetCarBool(1002);
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_xuanzeditu.transform.localScale = new Vector3 (1, 1, 1);
				_goumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				Ok_gaizhuang.transform.localScale = new Vector3 (1, 1, 1);
				No_gaizhuang.transform.localScale = new Vector3 (0, 0, 0);
				gold.text = _player._gold.ToString();
			}
			else
			{
				// A zero position makes the pOneCar panel visible.
				pOneCar.transform.localPosition = new Vector3(0,0,0);
			}

		} 
		else if(_player.Id == 1003) {
			bool b = _player.UseGold(120000);
			if(b)
			{
				_player.SetCarBool(1003);
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_xuanzeditu.transform.localScale = new Vector3 (1, 1, 1);
				_goumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				Ok_gaizhuang.transform.localScale = new Vector3 (1, 1, 1);
				No_gaizhuang.transform.localScale = new Vector3 (0, 0, 0);
				gold.text = _player._gold.ToString();
			}
			else
			{
				pOneCar.transform.localPosition = new Vector3(0,0,0);
			}
		}
		else if(_player.Id == 1004){
			bool b = _player.UseGold(180000);
			if(b)
			{
				_player.SetCarBool(1004);
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_xuanzeditu.transform.localScale = new Vector3 (1, 1, 1);
				_goumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				Ok_gaizhuang.transform.localScale = new Vector3 (1, 1, 1);
				No_gaizhuang.transform.localScale = new Vector3 (0, 0, 0);
				gold.text = _player._gold.ToString();
			}
			else
			{
				pOneCar.transform.localPosition = new Vector3(0,0,0);
			}
		}
		else if(_player.Id == 1005){
			bool b = _player.UseGold(240000);
			if(b)
			{
				_player.SetCarBool(1005);
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_xuanzeditu.transform.localScale = new Vector3 (1, 1, 1);
				_goumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				Ok_gaizhuang.transform.localScale = new Vector3 (1, 1, 1);
				No_gaizhuang.transform.localScale = new Vector3 (0, 0, 0);
				gold.text = _player._gold.ToString();
			}
			else
			{
				pOneCar.transform.localPosition = new Vector3(0,0,0);
			}
		}
		else if(_player.Id == 1006){
			bool b = _player.UseGold(300000);
			if(b)
			{
				_player.SetCarBool(1006);
				_suo.transform.localScale = new Vector3 (0, 0, 0);
				_xuanzeditu.transform.localScale = new Vector3 (1, 1, 1);
				_goumaiCar.transform.localScale = new Vector3 (0, 0, 0);
				Ok_gaizhuang.transform.localScale = new Vector3 (1, 1, 1);
				No_gaizhuang.transform.localScale = new Vector3 (0, 0, 0);
				gold.text = _player._gold.ToString();
			}
			else
			{
				pOneCar.transform.localPosition = new Vector3(0,0,0);
			}
		}
	}

	public void OnCloseOneCar()
	{
		// A y of 10000 pushes the panel out of view, and a timeScale of 1 restores normal game
		// speed.
		pOneCar.transform.localPosition = new Vector3(0,10000,0);
		Time.timeScale = 1;
	}
}
