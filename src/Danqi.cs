/*
 * Handles the danqi upgrade button for the selected car (player Id 1001 to 1006). OnDanqi charges
 * level times 500 gold through Player.UseGold. On success it raises the item with Car_level,
 * refreshes the labels, tweens two bars to the new charge-time fraction and schedules OnInitAction
 * 0.2 s later. On failure it only shows the chongzhi panel. The bar fraction is shared with other
 * screens through the Player's _NowData._danqi, which SetShuXing reads as the tween start and then
 * overwrites.
 */
using UnityEngine;
using System.Linq;

public class Danqi : MonoBehaviour {

	public	TweenScale _tiao3Scale;//条进度动画
	public UISprite _tiao3;//条进度
	
	public	TweenScale _tiao7Scale;//条进度动画
	public UISprite _tiao7;//条进度
	
	/// <summary>
	/// Shows the player's gold total. Inside OnDanqi, a local int also named gold hides this field.
	/// </summary>
	public UILabel gold;
	public UILabel LV_3;
	public UILabel Label_Now_3;
	public UILabel Label_New_3;
	public UILabel danqi_gold;
	/// <summary>
	/// Moved to the local origin when UseGold refuses a purchase.
	/// </summary>
	public UIPanel chongzhi;

	/// <summary>
	/// Ids 1001 to 1006 each repeat the same steps on their own _CarN; any other Id leaves
	/// everything unchanged.
	/// </summary>
	public void OnDanqi()
	{
		Player _player = Player.GetInstance ();
		//装备升级
		if (_player.Id == 1001)
		{
			// The price uses the level before Car_level runs, so level 2 costs 1000 here. UpGold
			// later prices the next upgrade from whatever level Car_level leaves.
			int gold = _player._Car1.nItemLevel_danqi * 500;
			
			// Car_level, the label refresh and the bar tween run only when UseGold returns true.
			bool buy = _player.UseGold (gold);
			
			if (buy)
			{
				_player.Car_level (1001,3);
				UpGold (1001);
				// Although scheduled before SetShuXing, it runs 0.2 s later, after SetShuXing has
				// stored the new fraction and its 0.2 s tween has had its full length.
				Invoke ("OnInitAction", 0.2f);
				SetShuXing (1001);
			}
			else
			{
				chongzhi.transform.localPosition = new Vector3(0, 0, 0);
			}
		}
		else if (_player.Id == 1002)
		{
			int gold = _player._Car2.nItemLevel_danqi * 500;
			
			bool buy = _player.UseGold (gold);
			
			if (buy)
			{
				_player.Car_level (1002,3);
				UpGold (1002);
				Invoke ("OnInitAction", 0.2f);
				SetShuXing (1002);
			}
			else
			{
				chongzhi.transform.localPosition = new Vector3(0, 0, 0);
			}
		}
		else if (_player.Id == 1003)
		{
			int gold = _player._Car3.nItemLevel_danqi * 500;
			
			bool buy = _player.UseGold (gold);
			
			if (buy)
			{
				_player.Car_level (1003,3);
				UpGold (1003);
				Invoke ("OnInitAction", 0.2f);
				SetShuXing (1003);
			}
			else
			{
				chongzhi.transform.localPosition = new Vector3(0, 0, 0);
			}
		}
		else if (_player.Id == 1004)
		{
			int gold = _player._Car4.nItemLevel_danqi * 500;
			
			bool buy = _player.UseGold (gold);
			
			if (buy)
			{
				_player.Car_level (1004,3);
				UpGold (1004);
				Invoke ("OnInitAction", 0.2f);
				SetShuXing (1004);
			}
			else
			{
				chongzhi.transform.localPosition = new Vector3(0, 0, 0);
			}
		}
		else if (_player.Id == 1005)
		{
			int gold = _player._Car5.nItemLevel_danqi * 500;
			
			bool buy = _player.UseGold (gold);
			
			if (buy)
			{
				_player.Car_level (1005,3);
				UpGold (1005);
				Invoke ("OnInitAction", 0.2f);
				SetShuXing (1005);
			}
			else
			{
				chongzhi.transform.localPosition = new Vector3(0, 0, 0);
			}
		}
		else if (_player.Id == 1006)
		{
			int gold = _player._Car6.nItemLevel_danqi * 500;
			
			bool buy = _player.UseGold (gold);
			
			if (buy)
			{
				_player.Car_level (1006,3);
				UpGold (1006);
				Invoke ("OnInitAction", 0.2f);
				SetShuXing (1006);
			}
			else
			{
				chongzhi.transform.localPosition = new Vector3(0, 0, 0);
			}
		}



	}
	/// <summary>
	/// Refreshes the gold total, then the level, next price and current and previous charge-time
	/// labels for car id; an unknown id updates only the gold total.
	/// </summary>
	private void UpGold(int id)
	{
		Player _player = Player.GetInstance ();
		gold.text = _player._gold.ToString ();
		if (id == 1001)
		{
			LV_3.text = _player._Car1.nItemLevel_danqi.ToString ();
			int price = _player._Car1.nItemLevel_danqi * 500;
			danqi_gold.text = price.ToString ();
			
			float danqiNow = _player._Car1.nDanQiTime ;
			// Formatting to one decimal and parsing back rounds the time: 2.34 shows 2.3, and the
			// +0.1 preview 2.44 shows 2.4.
			float danqiNowRounded = float.Parse (danqiNow.ToString("#0.0"));
			Label_Now_3.text = danqiNowRounded.ToString ();//当前值
			float danqiNew = _player._Car1.nDanQiTime + 0.1f;
			float danqiNewRounded = float.Parse (danqiNew.ToString("#0.0"));
			Label_New_3.text = danqiNewRounded.ToString ();//升级后值
		}
		else if (id == 1002)
		{
			LV_3.text = _player._Car2.nItemLevel_danqi.ToString ();
			int price = _player._Car2.nItemLevel_danqi * 500;
			danqi_gold.text = price.ToString ();
			
			float danqiNow = _player._Car2.nDanQiTime ;
			float danqiNowRounded = float.Parse (danqiNow.ToString("#0.0"));
			Label_Now_3.text = danqiNowRounded.ToString ();//当前值
			float danqiNew = _player._Car2.nDanQiTime + 0.1f;
			float danqiNewRounded = float.Parse (danqiNew.ToString("#0.0"));
			Label_New_3.text = danqiNewRounded.ToString ();//升级后值
		}
		else if (id == 1003)
		{
			LV_3.text = _player._Car3.nItemLevel_danqi.ToString ();
			int price = _player._Car3.nItemLevel_danqi * 500;
			danqi_gold.text = price.ToString ();
			
			float danqiNow = _player._Car3.nDanQiTime ;
			float danqiNowRounded = float.Parse (danqiNow.ToString("#0.0"));
			Label_Now_3.text = danqiNowRounded.ToString ();//当前值
			float danqiNew = _player._Car3.nDanQiTime + 0.1f;
			float danqiNewRounded = float.Parse (danqiNew.ToString("#0.0"));
			Label_New_3.text = danqiNewRounded.ToString ();//升级后值
		}

		else if (id == 1004)
		{
			LV_3.text = _player._Car4.nItemLevel_danqi.ToString ();
			int price = _player._Car4.nItemLevel_danqi * 500;
			danqi_gold.text = price.ToString ();
			
			float danqiNow = _player._Car4.nDanQiTime ;
			float danqiNowRounded = float.Parse (danqiNow.ToString("#0.0"));
			Label_Now_3.text = danqiNowRounded.ToString ();//当前值
			float danqiNew = _player._Car4.nDanQiTime + 0.1f;
			float danqiNewRounded = float.Parse (danqiNew.ToString("#0.0"));
			Label_New_3.text = danqiNewRounded.ToString ();//升级后值
		}

		else if (id == 1005)
		{
			LV_3.text = _player._Car5.nItemLevel_danqi.ToString ();
			int price = _player._Car5.nItemLevel_danqi * 500;
			danqi_gold.text = price.ToString ();
			
			float danqiNow = _player._Car5.nDanQiTime ;
			float danqiNowRounded = float.Parse (danqiNow.ToString("#0.0"));
			Label_Now_3.text = danqiNowRounded.ToString ();//当前值
			float danqiNew = _player._Car5.nDanQiTime + 0.1f;
			float danqiNewRounded = float.Parse (danqiNew.ToString("#0.0"));
			Label_New_3.text = danqiNewRounded.ToString ();//升级后值
		}

		else if (id == 1006)
		{
			LV_3.text = _player._Car6.nItemLevel_danqi.ToString ();
			int price = _player._Car6.nItemLevel_danqi * 500;
			danqi_gold.text = price.ToString ();
			
			float danqiNow = _player._Car6.nDanQiTime ;
			float danqiNowRounded = float.Parse (danqiNow.ToString("#0.0"));
			Label_Now_3.text = danqiNowRounded.ToString ();//当前值
			float danqiNew = _player._Car6.nDanQiTime + 0.1f;
			float danqiNewRounded = float.Parse (danqiNew.ToString("#0.0"));
			Label_New_3.text = danqiNewRounded.ToString ();//升级后值
		}

	}
	
	
	
	/// <summary>
	/// Snaps both bars to the stored fraction, computes the new one from the car's nDanQiTime,
	/// tweens from old to new over 0.2 s and stores the new fraction for later calls.
	/// </summary>
	private void SetShuXing(int ID)
	{
		Player _player = Player.GetInstance ();
		float P1 = _player._NowData._danqi;//当前属性
		
		
		_tiao3.transform.localScale = new Vector3 (P1, 1, 1);
		_tiao7.transform.localScale = new Vector3 (P1, 1, 1);
		
		
		
		float danqi = 0;
		CarData _temp;
		_temp = new CarData ();
		
		switch (ID) {
		case 1001:
			// The time is scaled by 15 and capped at 1: a time of 6 gives 0.4, and any time of 15
			// or more gives a full bar.
			danqi = _player._Car1.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			break;
		case 1002:
			danqi = _player._Car2.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			break;
		case 1003:
			danqi = _player._Car3.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			break;
		

		case 1004:
			danqi = _player._Car4.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			break;

		case 1005:
			danqi = _player._Car5.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			break;

		case 1006:
			danqi = _player._Car6.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			break;

		}
		
		// This is still the old fraction, because the write-back happens only after both tweens
		// are set up.
		float from = _player._NowData._danqi;
		float to = _temp._danqi;
		_tiao3Scale.from = new Vector3 (from, 1, 0);
		_tiao3Scale.to = new Vector3 (to, 1, 1);
		_tiao3Scale.duration = 0.2f;
		_tiao3Scale.PlayForward ();
		
		_tiao7Scale.from = new Vector3 (from, 1, 0);
		_tiao7Scale.to = new Vector3 (to, 1, 1);
		_tiao7Scale.duration = 0.2f;
		_tiao7Scale.PlayForward ();
		
		_player._NowData._danqi = _temp._danqi;
		
	}
	
	/// <summary>
	/// Delayed step from OnDanqi: it sets both from and to x to the stored fraction with a 0.01 s
	/// duration and plays the tweens in reverse, so the bar width stays at that fraction.
	/// </summary>
	void OnInitAction()
	{
		Player _player = Player.GetInstance ();
		float from = _player._NowData._danqi;
		float to = _player._NowData._danqi;
		_tiao3Scale.from = new Vector3 (from, 1, 0);
		_tiao3Scale.to = new Vector3 (to, 1, 1);
		_tiao3Scale.duration = 0.01f;
		_tiao3Scale.PlayReverse ();
		
		_tiao7Scale.from = new Vector3 (from, 1, 0);
		_tiao7Scale.to = new Vector3 (to, 1, 1);
		_tiao7Scale.duration = 0.01f;
		_tiao7Scale.PlayReverse ();
	}
}
