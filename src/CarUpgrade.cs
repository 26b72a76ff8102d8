/*
 * Upgrades the currently selected car (player Id 1001 to 1006) and refreshes an upgrade screen:
 * eight bar sprites, level labels, current and after-upgrade value labels, and price labels.
 * OnCarUpgrade calls Player.Upgrade, then SetShuXing and GoldLabel, and also schedules
 * OnInitAction to run 0.2 s later. SetShuXing turns the car's raw stats into bar fractions between
 * 0 and 1 and tweens each bar from the fraction stored in _NowData to the new one. It then writes
 * the new fractions back into the Player's shared _NowData, which the delayed OnInitAction reads.
 * When IsCharge is true, the upgrade is skipped and only the panel is moved.
 */
using UnityEngine;

public class CarUpgrade : MonoBehaviour {
	public	TweenScale _tiao1Scale;//条进度动画
	public	TweenScale _tiao2Scale;//条进度动画
	public	TweenScale _tiao3Scale;//条进度动画
	public	TweenScale _tiao4Scale;//条进度动画

	public UISprite _tiao1;//条进度
	public UISprite _tiao2;//条进度
	public UISprite _tiao3;//条进度
	public UISprite _tiao4;//条进度

	/// <summary>
	/// A second set of four bars that shows the same four values as _tiao1 to _tiao4; SetShuXing
	/// and OnInitAction drive both sets the same way.
	/// </summary>
	public	TweenScale _tiao5Scale;//条进度动画
	public	TweenScale _tiao6Scale;//条进度动画
	public	TweenScale _tiao7Scale;//条进度动画
	public	TweenScale _tiao8Scale;//条进度动画
	
	public UISprite _tiao5;//条进度
	public UISprite _tiao6;//条进度
	public UISprite _tiao7;//条进度
	public UISprite _tiao8;//条进度

	public UILabel LV_1;//加速的等级
	public UILabel LV_2;//最大加速的等级
	public UILabel LV_3;//蛋黄酱蓄能时间
	public UILabel LV_4;//蛋黄酱导弹发射时间
	
	public UILabel Label_Now_1;//加速现在属性值
	public UILabel Label_Now_2;
	public UILabel Label_Now_3;
	public UILabel Label_Now_4;
	
	public UILabel Label_New_1;//加速升级后属性值
	public UILabel Label_New_2;
	public UILabel Label_New_3;
	public UILabel Label_New_4;
	
	public UILabel jiasu_gold; //加速金币label
	public UILabel Maxjiasu_gold;//最大加速金币label
	public UILabel danqi_gold;//蛋黄酱蓄能金币label
	public UILabel daodan_gold;//蛋黄酱导弹金币label
	/// <summary>
	/// Moved to the local origin instead of upgrading when the player's IsCharge is true.
	/// </summary>
	public UIPanel panel;
	
	/// <summary>
	/// Each Id from 1001 to 1006 runs the same steps against its own _CarN field; any other Id does
	/// nothing, with no upgrade and no label change.
	/// </summary>
	public void OnCarUpgrade()
	{
		Player _player = Player.GetInstance ();

		if (_player.IsCharge == true)
		{
			panel.transform.localPosition = new Vector3(0, 0, 0);
		}
		else
		{
			if (_player.Id == 1001)
			{
				// Scheduled before SetShuXing but runs 0.2 s later, the same length as the forward
				// tweens SetShuXing starts. By then _NowData already holds the new fractions.
				Invoke ("OnInitAction", 0.2f);
				// Upgrade runs first so that SetShuXing, GoldLabel and the price lines below all
				// read the car data Upgrade leaves behind.
				_player.Upgrade (1001);
				SetShuXing (1001);
				GoldLabel ();
				
				// Each price is the item level times 500, so level 3 shows 1500. The danqi and
				// daodan prices go through an int cast before printing.
				float jiasu = (float)_player._Car1.nItemLevel_jiasu * 500;
				jiasu_gold.text = jiasu.ToString ();
				float M_jiasu = (float)_player._Car1.nItemLevel_Maxjiasu * 500;
				Maxjiasu_gold.text = M_jiasu.ToString ();
				float danqi = (float)_player._Car1.nItemLevel_danqi * 500;
				danqi_gold.text = ((int)danqi).ToString ();
				float daodan = (float)_player._Car1.nItemLevel_daodan * 500;
				daodan_gold.text = ((int)daodan).ToString ();
			}
			else if (_player.Id == 1002)
			{
				Invoke ("OnInitAction", 0.2f);
				_player.Upgrade (1002);
				SetShuXing (1002);
				GoldLabel ();
				
				float jiasu = (float)_player._Car2.nItemLevel_jiasu * 500;
				jiasu_gold.text = jiasu.ToString ();
				float M_jiasu = (float)_player._Car2.nItemLevel_Maxjiasu * 500;
				Maxjiasu_gold.text = M_jiasu.ToString ();
				float danqi = (float)_player._Car2.nItemLevel_danqi * 500;
				danqi_gold.text = ((int)danqi).ToString ();
				float daodan = (float)_player._Car2.nItemLevel_daodan * 500;
				daodan_gold.text = ((int)daodan).ToString ();
			}
			else if (_player.Id == 1003)
			{
				Invoke ("OnInitAction", 0.2f);
				_player.Upgrade (1003);
				SetShuXing (1003);
				GoldLabel ();
				
				float jiasu = (float)_player._Car3.nItemLevel_jiasu * 500;
				jiasu_gold.text = jiasu.ToString ();
				float M_jiasu = (float)_player._Car3.nItemLevel_Maxjiasu * 500;
				Maxjiasu_gold.text = M_jiasu.ToString ();
				float danqi = (float)_player._Car3.nItemLevel_danqi * 500;
				danqi_gold.text = ((int)danqi).ToString ();
				float daodan = (float)_player._Car3.nItemLevel_daodan * 500;
				daodan_gold.text = ((int)daodan).ToString ();
			}
			else if (_player.Id == 1004)
			{
				Invoke ("OnInitAction", 0.2f);
				_player.Upgrade (1004);
				SetShuXing (1004);
				GoldLabel ();
				
				float jiasu = (float)_player._Car4.nItemLevel_jiasu * 500;
				jiasu_gold.text = jiasu.ToString ();
				float M_jiasu = (float)_player._Car4.nItemLevel_Maxjiasu * 500;
				Maxjiasu_gold.text = M_jiasu.ToString ();
				float danqi = (float)_player._Car4.nItemLevel_danqi * 500;
				danqi_gold.text = ((int)danqi).ToString ();
				float daodan = (float)_player._Car4.nItemLevel_daodan * 500;
				daodan_gold.text = ((int)daodan).ToString ();
			}
			else if (_player.Id == 1005)
			{
				Invoke ("OnInitAction", 0.2f);
				_player.Upgrade (1005);
				SetShuXing (1005);
				GoldLabel ();
				
				float jiasu = (float)_player._Car5.nItemLevel_jiasu * 500;
				jiasu_gold.text = jiasu.ToString ();
				float M_jiasu = (float)_player._Car5.nItemLevel_Maxjiasu * 500;
				Maxjiasu_gold.text = M_jiasu.ToString ();
				float danqi = (float)_player._Car5.nItemLevel_danqi * 500;
				danqi_gold.text = ((int)danqi).ToString ();
				float daodan = (float)_player._Car5.nItemLevel_daodan * 500;
				daodan_gold.text = ((int)daodan).ToString ();
			}
			else if (_player.Id == 1006)
			{
				Invoke ("OnInitAction", 0.2f);
				_player.Upgrade (1006);
				SetShuXing (1006);
				GoldLabel ();
				
				float jiasu = (float)_player._Car6.nItemLevel_jiasu * 500;
				jiasu_gold.text = jiasu.ToString ();
				float M_jiasu = (float)_player._Car6.nItemLevel_Maxjiasu * 500;
				Maxjiasu_gold.text = M_jiasu.ToString ();
				float danqi = (float)_player._Car6.nItemLevel_danqi * 500;
				danqi_gold.text = ((int)danqi).ToString ();
				float daodan = (float)_player._Car6.nItemLevel_daodan * 500;
				daodan_gold.text = ((int)daodan).ToString ();
			}

				
		}
	}
	/// <summary>
	/// Sets both bar sets to the stored _NowData fractions, then computes new fractions for car ID.
	/// It tweens each bar pair from old to new over 0.2 s and writes the new fractions back, so the
	/// next call starts from them. For an ID outside 1001 to 1006, the fresh CarData values are
	/// still tweened to and stored.
	/// </summary>
	private void SetShuXing(int ID)
	{
		Player _player = Player.GetInstance ();
		float P1 = _player._NowData._jiasu;//当前属性
		float P2 = _player._NowData._Maxjiasu;
		float P3 = _player._NowData._danqi;
		float P4 = _player._NowData._daodan;
		
		//修改进度条的数值
		_tiao1.transform.localScale = new Vector3 (P1, 1, 1);
		_tiao2.transform.localScale = new Vector3 (P2, 1, 1);
		_tiao3.transform.localScale = new Vector3 (P3, 1, 1);
		_tiao4.transform.localScale = new Vector3 (P4, 1, 1);
		
		_tiao5.transform.localScale = new Vector3 (P1, 1, 1);
		_tiao6.transform.localScale = new Vector3 (P2, 1, 1);
		_tiao7.transform.localScale = new Vector3 (P3, 1, 1);
		_tiao8.transform.localScale = new Vector3 (P4, 1, 1);
		
		// Collects the new fractions; any CarData field not set below keeps whatever a newly
		// constructed CarData holds.
		CarData _temp;
		_temp = new CarData ();
		
		
		float daodan;
		float jiasu = 0, M_jiasu = 0, danqi = 0;
		// Every case scales the same way: nJiasu over 0.4, nMaxjiasu over 700 and nDanQiTime over
		// 15, each capped at 1 with no lower bound. For example, nJiasu 0.2, nMaxjiasu 350 and
		// nDanQiTime 3 give 0.5, 0.5 and 0.2.
		switch (ID) {
		case 1001:
			jiasu = _player._Car1.nJiasu / 0.4f;
			if (jiasu >= 1)
			{
				_temp._jiasu = 1;
			}
			else
			{
				_temp._jiasu = jiasu;
			}
			
			M_jiasu = _player._Car1.nMaxjiasu / 700f;
			if (M_jiasu >= 1)
			{
				_temp._Maxjiasu = 1;
			}
			else
			{
				_temp._Maxjiasu = M_jiasu;
			}
			
			danqi = _player._Car1.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			
			// The missile fraction is inverted: a time of 0.3 gives 0.7, and any time at or below
			// 0 gives a full bar of 1.
			daodan = _player._Car1.nDaoDanTime;
			if (daodan <= 0)
			{
				_temp._daodan = 1;
			}		
			else
			{
				_temp._daodan = 1 - daodan;
			}
			
			
			break;
		case 1002:
			jiasu = _player._Car2.nJiasu / 0.4f;
			if (jiasu >= 1)
			{
				_temp._jiasu = 1;
			}
			else
			{
				_temp._jiasu = jiasu;
			}
			
			M_jiasu = _player._Car2.nMaxjiasu / 700f;
			if (M_jiasu >= 1)
			{
				_temp._Maxjiasu = 1;
			}
			else
			{
				_temp._Maxjiasu = M_jiasu;
			}
			
			danqi = _player._Car2.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			
			daodan = _player._Car2.nDaoDanTime;
			if (daodan <= 0)
			{
				_temp._daodan = 1;
			}		
			else
			{
				_temp._daodan = 1 - daodan;
			}
			break;
		case 1003:
			jiasu = _player._Car3.nJiasu / 0.4f;
			if (jiasu >= 1)
			{
				_temp._jiasu = 1;
			}
			else
			{
				_temp._jiasu = jiasu;
			}
			
			M_jiasu = _player._Car3.nMaxjiasu / 700f;
			if (M_jiasu >= 1)
			{
				_temp._Maxjiasu = 1;
			}
			else
			{
				_temp._Maxjiasu = M_jiasu;
			}
			
			danqi = _player._Car3.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			
			daodan = _player._Car3.nDaoDanTime;
			if (daodan <= 0)
			{
				_temp._daodan = 1;
			}		
			else
			{
				_temp._daodan = 1 - daodan;
			}
			break;

		case 1004:
			jiasu = _player._Car4.nJiasu / 0.4f;
			if (jiasu >= 1)
			{
				_temp._jiasu = 1;
			}
			else
			{
				_temp._jiasu = jiasu;
			}
			
			M_jiasu = _player._Car4.nMaxjiasu / 700f;
			if (M_jiasu >= 1)
			{
				_temp._Maxjiasu = 1;
			}
			else
			{
				_temp._Maxjiasu = M_jiasu;
			}
			
			danqi = _player._Car4.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			
			daodan = _player._Car4.nDaoDanTime;
			if (daodan <= 0)
			{
				_temp._daodan = 1;
			}		
			else
			{
				_temp._daodan = 1 - daodan;
			}
			break;
		case 1005:
			jiasu = _player._Car5.nJiasu / 0.4f;
			if (jiasu >= 1)
			{
				_temp._jiasu = 1;
			}
			else
			{
				_temp._jiasu = jiasu;
			}
			
			M_jiasu = _player._Car5.nMaxjiasu / 700f;
			if (M_jiasu >= 1)
			{
				_temp._Maxjiasu = 1;
			}
			else
			{
				_temp._Maxjiasu = M_jiasu;
			}
			
			danqi = _player._Car5.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			
			daodan = _player._Car5.nDaoDanTime;
			if (daodan <= 0)
			{
				_temp._daodan = 1;
			}		
			else
			{
				_temp._daodan = 1 - daodan;
			}
			break;
		case 1006:
			jiasu = _player._Car6.nJiasu / 0.4f;
			if (jiasu >= 1)
			{
				_temp._jiasu = 1;
			}
			else
			{
				_temp._jiasu = jiasu;
			}
			
			M_jiasu = _player._Car6.nMaxjiasu / 700f;
			if (M_jiasu >= 1)
			{
				_temp._Maxjiasu = 1;
			}
			else
			{
				_temp._Maxjiasu = M_jiasu;
			}
			
			danqi = _player._Car6.nDanQiTime / 15f;
			if (danqi >= 1)
			{
				_temp._danqi = 1;
			}
			else
			{
				_temp._danqi = danqi;
			}
			
			daodan = _player._Car6.nDaoDanTime;
			if (daodan <= 0)
			{
				_temp._daodan = 1;
			}		
			else
			{
				_temp._daodan = 1 - daodan;
			}
			break;
		}
		
		//修改进度条的动画
		float from = _player._NowData._jiasu;
		float to = _temp._jiasu;
		_tiao1Scale.from = new Vector3 (from, 1, 0);
		_tiao1Scale.to = new Vector3 (to, 1, 1);
		_tiao1Scale.duration = 0.2f;
		_tiao1Scale.PlayForward ();
		
		_tiao5Scale.from = new Vector3 (from, 1, 0);
		_tiao5Scale.to = new Vector3 (to, 1, 1);
		_tiao5Scale.duration = 0.2f;
		_tiao5Scale.PlayForward ();
		
		from = _player._NowData._Maxjiasu;
		to = _temp._Maxjiasu;
		_tiao2Scale.from = new Vector3 (from, 1, 0);
		_tiao2Scale.to = new Vector3 (to, 1, 1);
		_tiao2Scale.duration = 0.2f;
		_tiao2Scale.PlayForward ();
		
		_tiao6Scale.from = new Vector3 (from, 1, 0);
		_tiao6Scale.to = new Vector3 (to, 1, 1);
		_tiao6Scale.duration = 0.2f;
		_tiao6Scale.PlayForward ();
		
		
		from = _player._NowData._danqi;
		to = _temp._danqi;
		_tiao3Scale.from = new Vector3 (from, 1, 0);
		_tiao3Scale.to = new Vector3 (to, 1, 1);
		_tiao3Scale.duration = 0.2f;
		_tiao3Scale.PlayForward ();
		
		_tiao7Scale.from = new Vector3 (from, 1, 0);
		_tiao7Scale.to = new Vector3 (to, 1, 1);
		_tiao7Scale.duration = 0.2f;
		_tiao7Scale.PlayForward ();
		
		from = _player._NowData._daodan;
		to = _temp._daodan;
		_tiao4Scale.from = new Vector3 (from, 1, 0);
		_tiao4Scale.to = new Vector3 (to, 1, 1);
		_tiao4Scale.duration = 0.2f;
		_tiao4Scale.PlayForward ();
		
		_tiao8Scale.from = new Vector3 (from, 1, 0);
		_tiao8Scale.to = new Vector3 (to, 1, 1);
		_tiao8Scale.duration = 0.2f;
		_tiao8Scale.PlayForward ();

		
		// The new fractions become the starting point for the next SetShuXing and the values the
		// delayed OnInitAction reads. _xingji is copied from _temp without being set in this
		// method.
		_player._NowData._xingji = _temp._xingji;
		_player._NowData._jiasu = _temp._jiasu;
		_player._NowData._Maxjiasu = _temp._Maxjiasu;
		_player._NowData._danqi = _temp._danqi;
		_player._NowData._daodan = _temp._daodan;

		
		
	}
	
	
	/// <summary>
	/// Runs through Invoke 0.2 s after an upgrade. For each bar pair it sets both the from and to x
	/// values to the fraction now stored in _NowData, with a 0.01 s duration, and plays the tween
	/// in reverse, so the bar width stays at the stored value.
	/// </summary>
	void OnInitAction()
	{
		Player _player = Player.GetInstance ();
		//修改进度条的动画
		float from = _player._NowData._jiasu;
		float to = _player._NowData._jiasu;
		_tiao1Scale.from = new Vector3 (from, 1, 0);
		_tiao1Scale.to = new Vector3 (to, 1, 1);
		_tiao1Scale.duration = 0.01f;
		_tiao1Scale.PlayReverse ();
		
		_tiao5Scale.from = new Vector3 (from, 1, 0);
		_tiao5Scale.to = new Vector3 (to, 1, 1);
		_tiao5Scale.duration = 0.01f;
		_tiao5Scale.PlayReverse ();
		
		
		from = _player._NowData._Maxjiasu;
		to = _player._NowData._Maxjiasu;
		_tiao2Scale.from = new Vector3 (from, 1, 0);
		_tiao2Scale.to = new Vector3 (to, 1, 1);
		_tiao2Scale.duration = 0.01f;
		_tiao2Scale.PlayReverse ();
		
		_tiao6Scale.from = new Vector3 (from, 1, 0);
		_tiao6Scale.to = new Vector3 (to, 1, 1);
		_tiao6Scale.duration = 0.01f;
		_tiao6Scale.PlayReverse ();
		
		from = _player._NowData._danqi;
		to = _player._NowData._danqi;
		_tiao3Scale.from = new Vector3 (from, 1, 0);
		_tiao3Scale.to = new Vector3 (to, 1, 1);
		_tiao3Scale.duration = 0.01f;
		_tiao3Scale.PlayReverse ();
		
		_tiao7Scale.from = new Vector3 (from, 1, 0);
		_tiao7Scale.to = new Vector3 (to, 1, 1);
		_tiao7Scale.duration = 0.01f;
		_tiao7Scale.PlayReverse ();
		
		
		from = _player._NowData._daodan;
		to = _player._NowData._daodan;
		_tiao4Scale.from = new Vector3 (from, 1, 0);
		_tiao4Scale.to = new Vector3 (to, 1, 1);
		_tiao4Scale.duration = 0.01f;
		_tiao4Scale.PlayReverse ();
		
		_tiao8Scale.from = new Vector3 (from, 1, 0);
		_tiao8Scale.to = new Vector3 (to, 1, 1);
		_tiao8Scale.duration = 0.01f;
		_tiao8Scale.PlayReverse ();
	}
	//改变label的数值
	private void GoldLabel()
	{
		Player _player = Player.GetInstance ();
		CarAttribute  _temp;
		_temp = new CarAttribute ();
		_temp = _player.RetuenCarDate ();
		
		LV_1.text = _temp.nItemLevel_jiasu.ToString ();
		LV_2.text = _temp.nItemLevel_Maxjiasu.ToString ();
		LV_3.text = _temp.nItemLevel_danqi.ToString ();
		LV_4.text = _temp.nItemLevel_daodan.ToString ();
		
		
		
		float nowValue, newValue;
		//1分钟后的加速时间
		nowValue = 100 / (_temp._jiasu / 0.12f * 25);
		// Formatting to two decimals and parsing back rounds the value; the final ToString drops
		// trailing zeros, so 4.00 prints as 4.
		float jiasuNow = float.Parse (nowValue.ToString("#0.00"));
		Label_Now_1.text = jiasuNow.ToString () ;
		//1分钟后的加速时间（升级后）
		newValue = 100 / ((_temp._jiasu + 0.002f) / 0.12f * 25); //1分钟后的加速时间
		float jiasuNew = float.Parse (newValue.ToString("#0.00"));
		Label_New_1.text = jiasuNew.ToString ();
		
		//最大加速值
		Label_Now_2.text = (_temp._Maxjiasu ).ToString();
		// The upgrade preview for max speed is a flat +5.
		Label_New_2.text = (_temp._Maxjiasu + 5).ToString();
		
		//蛋黄酱蓄能时间
		
		nowValue = _temp._DanqiTime;
		// Rounded to one decimal the same way; the preview adds 0.1, so 2.34 shows 2.3 now and 2.4
		// after upgrade.
		float danqiNow = float.Parse (nowValue.ToString("#0.0"));
		Label_Now_3.text = danqiNow.ToString ();//当前值
		
		newValue = _temp._DanqiTime + 0.1f;
		float danqiNew = float.Parse (newValue.ToString("#0.0"));
		Label_New_3.text = danqiNew.ToString ();//升级后值
		
		
		//蛋黄酱导弹导弹发射时间减少百分比
		int daodanNow = 0;
		
		// The label shows 100 minus the time in hundredths, cut down by the int cast: 0.3 shows
		// 70, and any time at or below 0 shows 100.
		if (_temp._DaodanTime <= 0)
		{
			daodanNow = 100;
		}
		else
		{
			daodanNow = (int)(_temp._DaodanTime * 100);
			daodanNow = 100 - daodanNow;
		}
		
		
		Label_Now_4.text = daodanNow.ToString();//当前值
		
		int daodanNew = 0;
		// The preview first subtracts 0.05, so 0.3 becomes 0.25 and shows 75; once the reduced
		// time is at or below 0, the preview shows 100.
		if (_temp._DaodanTime -0.05f <= 0)
		{
			daodanNew = 100;
		}
		else
		{
			daodanNew= (int)((_temp._DaodanTime -0.05f) * 100);
			daodanNew= 100 - daodanNew;
		}
		Label_New_4.text=daodanNew.ToString();//升级后值
		
	}
}
