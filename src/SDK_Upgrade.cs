/*
 * Refreshes an upgrade screen when OnUpgrade receives "true". For the car whose Id the Player
 * singleton holds (1001 to 1006), it calls player.Upgrade first. SetShuXing then animates eight
 * bars from the stored _NowData values to values normalised from that car, and writes those values
 * back into _NowData. GoldLabel fills the level and stat labels from player.RetuenCarDate(), and
 * the four cost labels are set to item level times 500. OnInitAction, invoked 0.2 s later, settles
 * every bar at the updated _NowData values.
 */
using UnityEngine;

public class SDK_Upgrade : MonoBehaviour {
	
	/// <summary>
	/// Each TweenScale drives the sprite with the same number. _tiao1 to _tiao4 and _tiao5 to
	/// _tiao8 are two sets of bars fed identical values, in the order _jiasu, _Maxjiasu, _danqi,
	/// _daodan.
	/// </summary>
	public TweenScale _tiao1Scale,_tiao2Scale,_tiao3Scale,_tiao4Scale;
	public UISprite _tiao1,_tiao2,_tiao3,_tiao4;
	public TweenScale _tiao5Scale,_tiao6Scale,_tiao7Scale,_tiao8Scale;
	public UISprite _tiao5,_tiao6,_tiao7,_tiao8;
	public UILabel  LV_1,LV_2,LV_3,LV_4;
	public UILabel  Label_Now_1,Label_Now_2,Label_Now_3,Label_Now_4;
	public UILabel  Label_New_1,Label_New_2,Label_New_3,Label_New_4;
	/// <summary>
	/// Cost labels, set in OnUpgrade to item level times 500.
	/// </summary>
	public UILabel  jiasu_gold,Maxjiasu_gold,danqi_gold,daodan_gold;
	
	/// <summary>
	/// Any string other than "true", and any player.Id outside 1001 to 1006, leaves the screen
	/// untouched.
	/// </summary>
	public void OnUpgrade(string str)
	{
		if(str=="true")
		{
			Player player = Player.GetInstance();
			if(player.Id==1001)
			{
				// Scheduled first but runs 0.2 s later, after SetShuXing has rewritten _NowData.
				// Invoke finds the method by name, so renaming OnInitAction silently stops it.
				Invoke("OnInitAction",0.2f);
				// Upgrade runs before SetShuXing and GoldLabel, so both read whatever it has
				// changed.
				player.Upgrade(1001);
				SetShuXing(1001);
				GoldLabel();
				// Cost is level times 500, so level 3 gives 1500. The first two labels print the
				// float, while the last two print an int cast that drops any fraction.
				float _gold = player._Car1.nItemLevel_jiasu*500;
				jiasu_gold.text =_gold.ToString();
				float _gold1 = player._Car1.nItemLevel_Maxjiasu*500;
				Maxjiasu_gold.text =_gold1.ToString();
				float _gold2 = player._Car1.nItemLevel_danqi*500;
				danqi_gold.text =((int)_gold2).ToString();
				float _gold3 = player._Car1.nItemLevel_daodan*500;
				daodan_gold.text =((int)_gold3).ToString();
			}
			else if(player.Id==1002)
			{
				// The same steps repeat for Ids 1002 to 1006, using _Car2 to _Car6.
				Invoke("OnInitAction",0.2f);
				player.Upgrade(1002);
				SetShuXing(1002);
				GoldLabel();
				float _gold = player._Car2.nItemLevel_jiasu*500;
				jiasu_gold.text =_gold.ToString();
				float _gold1 = player._Car2.nItemLevel_Maxjiasu*500;
				Maxjiasu_gold.text =_gold1.ToString();
				float _gold2 = player._Car2.nItemLevel_danqi*500;
				danqi_gold.text =((int)_gold2).ToString();
				float _gold3 = player._Car2.nItemLevel_daodan*500;
				daodan_gold.text =((int)_gold3).ToString();
			}
			else if(player.Id==1003)
			{
				Invoke("OnInitAction",0.2f);
				player.Upgrade(1003);
				SetShuXing(1003);
				GoldLabel();
				float _gold = player._Car3.nItemLevel_jiasu*500;
				jiasu_gold.text =_gold.ToString();
				float _gold1 = player._Car3.nItemLevel_Maxjiasu*500;
				Maxjiasu_gold.text =_gold1.ToString();
				float _gold2 = player._Car3.nItemLevel_danqi*500;
				danqi_gold.text =((int)_gold2).ToString();
				float _gold3 = player._Car3.nItemLevel_daodan*500;
				daodan_gold.text =((int)_gold3).ToString();
			}
			else if(player.Id==1004)
			{
				Invoke("OnInitAction",0.2f);
				player.Upgrade(1004);
				SetShuXing(1004);
				GoldLabel();
				float _gold = player._Car4.nItemLevel_jiasu*500;
				jiasu_gold.text =_gold.ToString();
				float _gold1 = player._Car4.nItemLevel_Maxjiasu*500;
				Maxjiasu_gold.text =_gold1.ToString();
				float _gold2 = player._Car4.nItemLevel_danqi*500;
				danqi_gold.text =((int)_gold2).ToString();
				float _gold3 = player._Car4.nItemLevel_daodan*500;
				daodan_gold.text =((int)_gold3).ToString();
			}
			else if(player.Id==1005)
			{
				Invoke("OnInitAction",0.2f);
				player.Upgrade(1005);
				SetShuXing(1005);
				GoldLabel();
				float _gold = player._Car5.nItemLevel_jiasu*500;
				jiasu_gold.text =_gold.ToString();
				float _gold1 = player._Car5.nItemLevel_Maxjiasu*500;
				Maxjiasu_gold.text =_gold1.ToString();
				float _gold2 = player._Car5.nItemLevel_danqi*500;
				danqi_gold.text =((int)_gold2).ToString();
				float _gold3 = player._Car5.nItemLevel_daodan*500;
				daodan_gold.text =((int)_gold3).ToString();
			}
			else if(player.Id==1006)
			{
				Invoke("OnInitAction",0.2f);
				player.Upgrade(1006);
				SetShuXing(1006);
				GoldLabel();
				float _gold = player._Car6.nItemLevel_jiasu*500;
				jiasu_gold.text =_gold.ToString();
				float _gold1 = player._Car6.nItemLevel_Maxjiasu*500;
				Maxjiasu_gold.text =_gold1.ToString();
				float _gold2 = player._Car6.nItemLevel_danqi*500;
				danqi_gold.text =((int)_gold2).ToString();
				float _gold3 = player._Car6.nItemLevel_daodan*500;
				daodan_gold.text =((int)_gold3).ToString();
			}
		}
	}
	
	/// <summary>
	/// Animates the bars from the stored _NowData values to values normalised from the car chosen
	/// by ID. It then stores the new values in _NowData so the next call starts where this one
	/// ended.
	/// </summary>
	private void SetShuXing(int ID)
	{
		Player player = Player.GetInstance ();
		// Read before _NowData is overwritten at the end, so these are the old values.
		float jiasu =player._NowData._jiasu;
		float Maxjiasu=player._NowData._Maxjiasu;
		float danqi = player._NowData._danqi;
		float daodan =player._NowData._daodan;
		
		// Bars are first set to the old values so each tween visibly starts there.
		_tiao1.transform.localScale = new Vector3(jiasu,1,1);
		_tiao2.transform.localScale = new Vector3(Maxjiasu,1,1);
		_tiao3.transform.localScale = new Vector3(danqi,1,1);
		_tiao4.transform.localScale = new Vector3(daodan,1,1);
		_tiao5.transform.localScale = new Vector3(jiasu,1,1);
		_tiao6.transform.localScale = new Vector3(Maxjiasu,1,1);
		_tiao7.transform.localScale = new Vector3(danqi,1,1);
		_tiao8.transform.localScale = new Vector3(daodan,1,1);
		
		
		CarData car;
		car = new CarData();
		float daodan_int = 0;
		float jiasu_int = 0;
		float Maxjiasu_int = 0;
		float danqi_int = 0;
		// An ID outside 1001 to 1006 matches no case, and car keeps the values it was constructed
		// with.
		switch(ID)
		{
		case 1001:
			// Scaled so that 0.4 fills the bar, and capped at 1; nJiasu 0.2 gives 0.5.
			jiasu_int = player._Car1.nJiasu/0.4f;
			if(jiasu_int >= 1)
			{car._jiasu=1;}
			else{car._jiasu=jiasu_int;}
			
			// The same cap at 1 applies here with 700 as the full-bar value, and below with 15.
			Maxjiasu_int = player._Car1.nMaxjiasu/700;
			if(Maxjiasu_int >= 1)
			{car._Maxjiasu=1;}
			else{car._Maxjiasu=Maxjiasu_int;}
			
			danqi_int = player._Car1.nDanQiTime/15;
			if(danqi_int >= 1)
			{car._danqi=1;}
			else{car._danqi=danqi_int;}

			// Inverted, so a larger nDaoDanTime gives a shorter bar: 0.3 gives 0.7, and zero or
			// less fills it.
			daodan_int = player._Car1.nDaoDanTime;
			if(daodan_int<=0)
			{car._daodan=1;}
			else{car._daodan=1-daodan_int;}
			break;
		case 1002:
			
			jiasu_int = player._Car2.nJiasu/0.4f;
			if(jiasu_int >= 1)
			{car._jiasu=1;}
			else{car._jiasu=jiasu_int;}
			
			Maxjiasu_int = player._Car2.nMaxjiasu/700;
			if(Maxjiasu_int >= 1)
			{car._Maxjiasu=1;}
			else{car._Maxjiasu=Maxjiasu_int;}
			
			danqi_int = player._Car2.nDanQiTime/15;
			if(danqi_int >= 1)
			{car._danqi=1;}
			else{car._danqi=danqi_int;}

			daodan_int = player._Car2.nDaoDanTime;
			if(daodan_int<=0)
			{car._daodan=1;}
			else{car._daodan=1-daodan_int;}
			break;
		case 1003:
			
			jiasu_int = player._Car3.nJiasu/0.4f;
			if(jiasu_int >= 1)
			{car._jiasu=1;}
			else{car._jiasu=jiasu_int;}
			
			Maxjiasu_int = player._Car3.nMaxjiasu/700;
			if(Maxjiasu_int >= 1)
			{car._Maxjiasu=1;}
			else{car._Maxjiasu=Maxjiasu_int;}
			
			danqi_int = player._Car3.nDanQiTime/15;
			if(danqi_int >= 1)
			{car._danqi=1;}
			else{car._danqi=danqi_int;}

			daodan_int = player._Car3.nDaoDanTime;
			if(daodan_int<=0)
			{car._daodan=1;}
			else{car._daodan=1-daodan_int;}
			break;
		case 1004:
			
			jiasu_int = player._Car4.nJiasu/0.4f;
			if(jiasu_int >= 1)
			{car._jiasu=1;}
			else{car._jiasu=jiasu_int;}
			
			Maxjiasu_int = player._Car4.nMaxjiasu/700;
			if(Maxjiasu_int >= 1)
			{car._Maxjiasu=1;}
			else{car._Maxjiasu=Maxjiasu_int;}
			
			danqi_int = player._Car4.nDanQiTime/15;
			if(danqi_int >= 1)
			{car._danqi=1;}
			else{car._danqi=danqi_int;}

			daodan_int = player._Car4.nDaoDanTime;
			if(daodan_int<=0)
			{car._daodan=1;}
			else{car._daodan=1-daodan_int;}
			break;
		case 1005:
			
			jiasu_int = player._Car5.nJiasu/0.4f;
			if(jiasu_int >= 1)
			{car._jiasu=1;}
			else{car._jiasu=jiasu_int;}
			
			Maxjiasu_int = player._Car5.nMaxjiasu/700;
			if(Maxjiasu_int >= 1)
			{car._Maxjiasu=1;}
			else{car._Maxjiasu=Maxjiasu_int;}
			
			danqi_int = player._Car5.nDanQiTime/15;
			if(danqi_int >= 1)
			{car._danqi=1;}
			else{car._danqi=danqi_int;}

			daodan_int = player._Car5.nDaoDanTime;
			if(daodan_int<=0)
			{car._daodan=1;}
			else{car._daodan=1-daodan_int;}
			break;
		case 1006:
			
			jiasu_int = player._Car6.nJiasu/0.4f;
			if(jiasu_int >= 1)
			{car._jiasu=1;}
			else{car._jiasu=jiasu_int;}
			
			Maxjiasu_int = player._Car6.nMaxjiasu/700;
			if(Maxjiasu_int >= 1)
			{car._Maxjiasu=1;}
			else{car._Maxjiasu=Maxjiasu_int;}
			
			danqi_int = player._Car6.nDanQiTime/15;
			if(danqi_int >= 1)
			{car._danqi=1;}
			else{car._danqi=danqi_int;}

			daodan_int = player._Car6.nDaoDanTime;
			if(daodan_int<=0)
			{car._daodan=1;}
			else{car._daodan=1-daodan_int;}
			break;
		}
		// Each pair of tweens runs 0.2 s from the old to the new x scale; z goes from 0 to 1 while
		// y stays 1.
		float now_jiasu = player._NowData._jiasu;
		float new_jiasu = car._jiasu;
		_tiao1Scale.from = new Vector3 (now_jiasu, 1, 0);
		_tiao1Scale.to = new Vector3 (new_jiasu, 1, 1);
		_tiao1Scale.duration = 0.2f;
		_tiao1Scale.PlayForward ();
		
		_tiao5Scale.from = new Vector3 (now_jiasu, 1, 0);
		_tiao5Scale.to = new Vector3 (new_jiasu, 1, 1);
		_tiao5Scale.duration = 0.2f;
		_tiao5Scale.PlayForward ();
		
		float now_Maxjiasu = player._NowData._Maxjiasu;
		float new_Maxjiasu = car._Maxjiasu;
		_tiao2Scale.from = new Vector3 (now_Maxjiasu, 1, 0);
		_tiao2Scale.to = new Vector3 (new_Maxjiasu, 1, 1);
		_tiao2Scale.duration = 0.2f;
		_tiao2Scale.PlayForward ();
		
		_tiao6Scale.from = new Vector3 (now_Maxjiasu, 1, 0);
		_tiao6Scale.to = new Vector3 (new_Maxjiasu, 1, 1);
		_tiao6Scale.duration = 0.2f;
		_tiao6Scale.PlayForward ();
		
		float now_danqi = player._NowData._danqi;
		float new_danqi = car._danqi;
		_tiao3Scale.from = new Vector3 (now_danqi, 1, 0);
		_tiao3Scale.to = new Vector3 (new_danqi, 1, 1);
		_tiao3Scale.duration = 0.2f;
		_tiao3Scale.PlayForward ();
		
		_tiao7Scale.from = new Vector3 (now_danqi, 1, 0);
		_tiao7Scale.to = new Vector3 (new_danqi, 1, 1);
		_tiao7Scale.duration = 0.2f;
		_tiao7Scale.PlayForward ();
		
		float now_daodan = player._NowData._daodan;
		float new_daodan = car._daodan;
		_tiao4Scale.from = new Vector3 (now_daodan, 1, 0);
		_tiao4Scale.to = new Vector3 (new_daodan, 1, 1);
		_tiao4Scale.duration = 0.2f;
		_tiao4Scale.PlayForward ();
		
		_tiao8Scale.from = new Vector3 (now_daodan, 1, 0);
		_tiao8Scale.to = new Vector3 (new_daodan, 1, 1);
		_tiao8Scale.duration = 0.2f;
		_tiao8Scale.PlayForward ();
		
		// Writing back last matters, because OnInitAction fires 0.2 s after this and reads these
		// values as its target.
		player._NowData._xingji = car._xingji;
		player._NowData._jiasu = car._jiasu;
		player._NowData._Maxjiasu = car._Maxjiasu;
		player._NowData._danqi = car._danqi;
		player._NowData._daodan = car._daodan;
	}


	/// <summary>
	/// From and to are both set from the updated _NowData with a 0.01 s duration, so playing in
	/// reverse leaves each bar's x scale at the new value. This settles the bars once the 0.2 s
	/// tweens from SetShuXing are done.
	/// </summary>
	void OnInitAction()
	{
		Player player = Player.GetInstance ();
		float jiasu =player._NowData._jiasu;
		float new_jiasu = player._NowData._jiasu;
		_tiao1Scale.from = new Vector3 (jiasu, 1, 0);
		_tiao1Scale.to = new Vector3 (new_jiasu, 1, 1);
		_tiao1Scale.duration = 0.01f;
		_tiao1Scale.PlayReverse ();
		
		_tiao5Scale.from = new Vector3 (jiasu, 1, 0);
		_tiao5Scale.to = new Vector3 (new_jiasu, 1, 1);
		_tiao5Scale.duration = 0.01f;
		_tiao5Scale.PlayReverse ();
		
		float Maxjiasu=player._NowData._Maxjiasu;
		float new_Maxjiasu = player._NowData._Maxjiasu;
		_tiao2Scale.from = new Vector3 (Maxjiasu, 1, 0);
		_tiao2Scale.to = new Vector3 (new_Maxjiasu, 1, 1);
		_tiao2Scale.duration = 0.01f;
		_tiao2Scale.PlayReverse ();
		
		_tiao6Scale.from = new Vector3 (Maxjiasu, 1, 0);
		_tiao6Scale.to = new Vector3 (new_Maxjiasu, 1, 1);
		_tiao6Scale.duration = 0.01f;
		_tiao6Scale.PlayReverse ();
		
		float danqi = player._NowData._danqi;
		float new_danqi = player._NowData._danqi;
		_tiao3Scale.from = new Vector3 (danqi, 1, 0);
		_tiao3Scale.to = new Vector3 (new_danqi, 1, 1);
		_tiao3Scale.duration = 0.01f;
		_tiao3Scale.PlayReverse ();
		
		_tiao7Scale.from = new Vector3 (danqi, 1, 0);
		_tiao7Scale.to = new Vector3 (new_danqi, 1, 1);
		_tiao7Scale.duration = 0.01f;
		_tiao7Scale.PlayReverse ();
		
		float daodan = player._NowData._daodan;
		float new_daodan = player._NowData._daodan;
		_tiao4Scale.from = new Vector3 (daodan, 1, 0);
		_tiao4Scale.to = new Vector3 (new_daodan, 1, 1);
		_tiao4Scale.duration = 0.01f;
		_tiao4Scale.PlayReverse ();
		
		_tiao8Scale.from = new Vector3 (daodan, 1, 0);
		_tiao8Scale.to = new Vector3 (new_daodan, 1, 1);
		_tiao8Scale.duration = 0.01f;
		_tiao8Scale.PlayReverse ();
	}
	
	/// <summary>
	/// Fills the level and stat labels from the CarAttribute returned by player.RetuenCarDate().
	/// Each Label_New_* shows its Label_Now_* figure with a fixed step applied.
	/// </summary>
	void GoldLabel()
	{
		Player player = Player.GetInstance ();
		CarAttribute car;
		car = new CarAttribute();
		car = player.RetuenCarDate ();
		
		LV_1.text = car.nItemLevel_jiasu.ToString();
		LV_2.text = car.nItemLevel_Maxjiasu.ToString();
		LV_3.text = car.nItemLevel_danqi.ToString();
		LV_4.text = car.nItemLevel_daodan.ToString();

		// With _jiasu 0.12 this gives 100/25 = 4, shown as "4" after the round trip below.
		float _value = 100/((car._jiasu/0.12f)*25f);
		// Formatting to two decimals and parsing back rounds the figure and drops trailing zeros.
		float temp =  float.Parse(_value.ToString("#0.00")); 
		Label_Now_1.text = temp.ToString();//加速度
		
		// Step of 0.002: _jiasu 0.12 gives 100/25.4167, shown as 3.93.
		float _value1 = 100/((((car._jiasu+0.002f)/0.12f)*25));
		float temp1 =  float.Parse(_value1.ToString("#0.00"));
		Label_New_1.text = temp1.ToString();//加速度
		
		Label_Now_2.text = (car._Maxjiasu).ToString();//最高速度
		Label_New_2.text = (car._Maxjiasu+5).ToString();//最高速度

		float dq1 = car._DanqiTime;
		// Rounded to one decimal, so 2.0 displays as "2" and the +0.1 figure below as "2.1".
		float dqq1 =  float.Parse(dq1.ToString("#0.0")); 
		Label_Now_3.text=dqq1.ToString(); 

		float dq2 = car._DanqiTime + 0.1f;
		float dqq2 =  float.Parse(dq2.ToString("#0.0"));
		Label_New_3.text=dqq2.ToString();

		int _daodan = 0;
		// Shown as 100 minus _DaodanTime in hundredths, or 100 when it is zero or less; 0.5 gives
		// 50.
		if(car._DaodanTime<=0)
		{_daodan=100;}
		else
		{_daodan = (int)(car._DaodanTime*100);_daodan=100-_daodan;}

		Label_Now_4.text = _daodan.ToString();

		int _daodan2 = 0;
		// Same rule after subtracting 0.05, so a _DaodanTime of 0.03 already shows 100 here.
		if((car._DaodanTime-0.05f<=0))
		{_daodan2=100;}
		else
		{_daodan2 = (int)((car._DaodanTime-0.05f)*100);_daodan2=100-_daodan2;}
		Label_New_4.text = _daodan2.ToString();
		
	}
	
}
