/*
 * Builds a challenge lobby with the player in row one and four generated opponents below. Start
 * reads the Player singleton and rolls each opponent's car id, name and level. It fills the labels
 * and sprites and appends one PlayerChallenges entry per opponent to
 * player.PlayerChallenge_CarArray. It then schedules Onsprite2 with Invoke. Onsprite2 through
 * Onsprite5 each slide one or more rows in from the left and chain forward through Invoke, so rows
 * appear top to bottom. Once row five is in, the two button sprites swap by scale.
 */
using UnityEngine;

public class PlayerChallengeInIt : MonoBehaviour {
	
	/// <summary>
	/// Tweens for rows two to five. The Onsprite methods rewrite from and to so each row slides
	/// from x -1200 to x 0 at its own y: 162, 0, -162 and -324.
	/// </summary>
	public TweenPosition sprite2;
	public TweenPosition sprite3;
	public TweenPosition sprite4;
	public TweenPosition sprite5;
	/// <summary>
	/// Button_hei stays visible while rows arrive. Start scales Button_bai to 0, and the two swap
	/// once row five has slid in.
	/// </summary>
	public UISprite Button_hei;
	public UISprite Button_bai;


	//玩家名字
	public UILabel player_name1;
	public UILabel player_name2;
	public UILabel player_name3;
	public UILabel player_name4;
	public UILabel player_name5;
	//等级
	public UILabel Level1;
	public UILabel Level2;
	public UILabel Level3;
	public UILabel Level4;
	public UILabel Level5;
	//车辆
	public UISprite sprite_car1;
	public UISprite sprite_car2;
	public UISprite sprite_car3;
	public UISprite sprite_car4;
	public UISprite sprite_car5;
	public UISprite sprite_car1_name;
	public UISprite sprite_car2_name;
	public UISprite sprite_car3_name;
	public UISprite sprite_car4_name;
	public UISprite sprite_car5_name;

	public UILabel name;
	public UILabel gold;
	/// <summary>
	/// Only one of these three is left at scale 1, chosen at random in Start.
	/// </summary>
	public UISprite ceshi_1;
	public UISprite ceshi_2;
	public UISprite ceshi_3;

	public UILabel danqi_num;
	public UILabel daodan_num;
	/// <summary>
	/// Start moves this panel to the origin in 40 percent of runs; otherwise it stays where the
	/// scene placed it.
	/// </summary>
	public UIPanel panel;
	void Start () {
		// Integer Random.Range excludes the upper bound, so agin is 1..100 and agin <= 40 holds
		// for 40 of the 100 values.
		int agin=Random.Range(1,101);
		if (agin <= 40) {
			panel.transform.localPosition=new Vector3(0,0,0);
				}
		// ceshi is 1, 2 or 3. The chosen sprite gets scale 1 and the other two get scale 0.
		int ceshi=Random.Range(1,4);
		if (ceshi==1) {
			ceshi_1.transform.localScale=new Vector3(1,1,1);
			ceshi_2.transform.localScale=new Vector3(0,0,0);
			ceshi_3.transform.localScale=new Vector3(0,0,0);
		}
		else if(ceshi==2) {
			ceshi_2.transform.localScale=new Vector3(1,1,1);
			ceshi_1.transform.localScale=new Vector3(0,0,0);
			ceshi_3.transform.localScale=new Vector3(0,0,0);
		}
		else{
			ceshi_3.transform.localScale=new Vector3(1,1,1);
			ceshi_2.transform.localScale=new Vector3(0,0,0);
			ceshi_1.transform.localScale=new Vector3(0,0,0);
		}

		// The missile, nitrogen, name and gold labels take the Player singleton's values as they
		// are when Start runs.
		Player player=Player.GetInstance();
		daodan_num.text=player._Missile.ToString();
		danqi_num.text=player._Nitrogen.ToString();
		player.Code=false;
		name.text=player.player_name;
		gold.text=player._gold.ToString();
		player_name1.text=player.player_name;
		int carId = player.Id;
		// These stay 0 if carId matches none of 1001..1006. In that case Level1 is not set, the
		// opponent sprites keep their scene values, opponent speeds stay 0, and opponent levels
		// fall in 1..9.
		int playerLV1=0;
		int player_idCar=0;
		int player2_idCar=0;
		int player3_idCar=0;
		int player4_idCar=0;
		
		// The player's car id picks the row-one sprites and which m_100xCar method turns each
		// opponent's roll of 1..100 into an opponent car id.
		if (carId == 1001) {
			int playerRand=Random.Range(1,101);
			player_idCar=player.m_1001Car(playerRand);
			int player2Rand=Random.Range(1,101);
			player2_idCar=player.m_1001Car(player2Rand);
			int player3Rand=Random.Range(1,101);
			player3_idCar=player.m_1001Car(player3Rand);
			int player4Rand=Random.Range(1,101);
			player4_idCar=player.m_1001Car(player4Rand);

			// Row one's level is the integer average of the car's four item levels. For example,
			// levels 5, 6, 7 and 9 sum to 27 and display as 6.
			playerLV1=player._Car1.nItemLevel_danqi+player._Car1.nItemLevel_daodan+player._Car1.nItemLevel_jiasu+player._Car1.nItemLevel_Maxjiasu;
			Level1.text=(playerLV1/4).ToString();
				sprite_car1.spriteName="tiaozhan_D";
			sprite_car1_name.spriteName="tiaozhan_TT";
		}
		else if(carId==1002)
		{
		
			playerLV1=player._Car2.nItemLevel_danqi+player._Car2.nItemLevel_daodan+player._Car2.nItemLevel_jiasu+player._Car2.nItemLevel_Maxjiasu;
			Level1.text=(playerLV1/4).ToString();
			sprite_car1.spriteName="tiaozhan_C";
			sprite_car1_name.spriteName="tiaozhan_911";

			int playerRand=Random.Range(1,101);
			player_idCar=player.m_1002Car(playerRand);
			int player2Rand=Random.Range(1,101);
			player2_idCar=player.m_1002Car(player2Rand);
			int player3Rand=Random.Range(1,101);
			player3_idCar=player.m_1002Car(player3Rand);
			int player4Rand=Random.Range(1,101);
			player4_idCar=player.m_1002Car(player4Rand);
		}
		else if(carId==1003)
		{

			playerLV1=player._Car3.nItemLevel_danqi+player._Car3.nItemLevel_daodan+player._Car3.nItemLevel_jiasu+player._Car3.nItemLevel_Maxjiasu;
			Level1.text=(playerLV1/4).ToString();
			sprite_car1.spriteName="tiaozhan_B";
			sprite_car1_name.spriteName="tiaozhan_h5";
			int playerRand=Random.Range(1,101);
			player_idCar=player.m_1003Car(playerRand);
			int player2Rand=Random.Range(1,101);
			player2_idCar=player.m_1003Car(player2Rand);
			int player3Rand=Random.Range(1,101);
			player3_idCar=player.m_1003Car(player3Rand);
			int player4Rand=Random.Range(1,101);
			player4_idCar=player.m_1003Car(player4Rand);
		}
		else if(carId==1004)
		{
	
			playerLV1=player._Car4.nItemLevel_danqi+player._Car4.nItemLevel_daodan+player._Car4.nItemLevel_jiasu+player._Car4.nItemLevel_Maxjiasu;
			Level1.text=(playerLV1/4).ToString();
			
			sprite_car1.spriteName="tiaozhan_A";
			sprite_car1_name.spriteName="tiaozhan_R8";
			int playerRand=Random.Range(1,101);
			player_idCar=player.m_1004Car(playerRand);
			int player2Rand=Random.Range(1,101);
			player2_idCar=player.m_1004Car(player2Rand);
			int player3Rand=Random.Range(1,101);
			player3_idCar=player.m_1004Car(player3Rand);
			int player4Rand=Random.Range(1,101);
			player4_idCar=player.m_1004Car(player4Rand);
		}
		else if(carId==1005)
		{

			playerLV1=player._Car5.nItemLevel_danqi+player._Car5.nItemLevel_daodan+player._Car5.nItemLevel_jiasu+player._Car5.nItemLevel_Maxjiasu;
			Level1.text=(playerLV1/4).ToString();

			sprite_car1.spriteName="tiaozhan_S";
			sprite_car1_name.spriteName="tiaozhan_lanbo";
			int playerRand=Random.Range(1,101);
			player_idCar=player.m_1005Car(playerRand);
			int player2Rand=Random.Range(1,101);
			player2_idCar=player.m_1005Car(player2Rand);
			int player3Rand=Random.Range(1,101);
			player3_idCar=player.m_1005Car(player3Rand);
			int player4Rand=Random.Range(1,101);
			player4_idCar=player.m_1005Car(player4Rand);

		}
		else if(carId==1006)
		{
		
			playerLV1=player._Car6.nItemLevel_danqi+player._Car6.nItemLevel_daodan+player._Car6.nItemLevel_jiasu+player._Car6.nItemLevel_Maxjiasu;
			Level1.text=(playerLV1/4).ToString();
			sprite_car1.spriteName="tiaozhan_S2";
			sprite_car1_name.spriteName="tiaozhan_fuwuqi (2)";
			int playerRand=Random.Range(1,101);
			player_idCar=player.m_1006Car(playerRand);
			int player2Rand=Random.Range(1,101);
			player2_idCar=player.m_1006Car(player2Rand);
			int player3Rand=Random.Range(1,101);
			player3_idCar=player.m_1006Car(player3Rand);
			int player4Rand=Random.Range(1,101);
			player4_idCar=player.m_1006Car(player4Rand);
		}
	

		print("2id  ="+player_idCar);
		print("3id  ="+player2_idCar);
		print("4id  ="+player3_idCar);
		print("5id  ="+player4_idCar);
		


		// Random.Range(2, 996) gives indices 2..995, so player.Names needs at least 996 entries.
		// Each row draws its index independently. The same index is reused when the
		// PlayerChallenges entry is built, so the stored name matches the label.
		int nameRand2=Random.Range(2, 996);
		player_name2.text=player.Names[nameRand2].ToString();
		int nameRand3=Random.Range(2, 996);
		player_name3.text=player.Names[nameRand3].ToString();
		int nameRand4=Random.Range(2, 996);
		player_name4.text=player.Names[nameRand4].ToString();
		int nameRand5=Random.Range(2, 996);
		player_name5.text=player.Names[nameRand5].ToString();
		// From here on, playerLV1 holds the averaged level rather than the sum, and the opponent
		// level ranges are centred on it.
		playerLV1/=4;

		int levelRand2,levelRand3,levelRand4,levelRand5;
		// Below 21 the opponent level is 1..playerLV1+9; for example, 5 gives 1..14 and 0 gives
		// 1..9. From 21 up it is playerLV1-20..playerLV1+9; for example, 30 gives 10..39. The
		// lower bound is always at least 1.
		if (playerLV1<21) {
			levelRand2=Random.Range(1, playerLV1+10);
			}
		else{
			levelRand2=Random.Range(playerLV1-20, playerLV1+10);
			}

		Level2.text=levelRand2.ToString();

		// Rows three to five use the same range rule, each rolled on its own.
		if (playerLV1<21) {
			levelRand3=Random.Range(1, playerLV1+10);
		}
		else{
			levelRand3=Random.Range(playerLV1-20, playerLV1+10);
		}
		
		Level3.text=levelRand3.ToString();
		if (playerLV1<21) {
			levelRand4=Random.Range(1, playerLV1+10);
		}
		else{
			levelRand4=Random.Range(playerLV1-20, playerLV1+10);
		}

		Level4.text=levelRand4.ToString();
		if (playerLV1<21) {
			levelRand5=Random.Range(1, playerLV1+10);
		}
		else{
			levelRand5=Random.Range(playerLV1-20, playerLV1+10);
		}

		Level5.text=levelRand5.ToString();

		float maxSpeed2=0,maxSpeed3=0,maxSpeed4=0,maxSpeed5=0;
		// Each opponent's car id sets its row sprites and a top speed of (level-3)*2 plus a
		// per-car base, from 130 for 1001 up to 270 for 1006. For example, level 10 in car 1003
		// gives 14+170 = 184. Levels 1 and 2 land below the base.
		switch(player_idCar)
		{
		case 1001:
			sprite_car2.spriteName="tiaozhan_D";
			sprite_car2_name.spriteName="tiaozhan_TT";
			maxSpeed2=(levelRand2-3)*2+130;
			break;
		case 1002:
			sprite_car2.spriteName="tiaozhan_C";
			sprite_car2_name.spriteName="tiaozhan_911";
			maxSpeed2=(levelRand2-3)*2+145;
			break;
		case 1003:
			sprite_car2.spriteName="tiaozhan_B";
			sprite_car2_name.spriteName="tiaozhan_h5";
			maxSpeed2=(levelRand2-3)*2+170;
			break;
		case 1004:
			sprite_car2.spriteName="tiaozhan_A";
			sprite_car2_name.spriteName="tiaozhan_R8";
			maxSpeed2=(levelRand2-3)*2+215;
			break;
		case 1005:
			sprite_car2.spriteName="tiaozhan_S";
			sprite_car2_name.spriteName="tiaozhan_lanbo";
			maxSpeed2=(levelRand2-3)*2+250;
			break;
		case 1006:
			sprite_car2.spriteName="tiaozhan_S2";
			sprite_car2_name.spriteName="tiaozhan_fuwuqi (2)";
			maxSpeed2=(levelRand2-3)*2+270;
			break;
		}

		// Same mapping for row three, driven by the second opponent's car id and levelRand3.
		switch(player2_idCar)
		{
		case 1001:
			sprite_car3.spriteName="tiaozhan_D";
			sprite_car3_name.spriteName="tiaozhan_TT";
			maxSpeed3=(levelRand3-3)*2+130;
			break;
		case 1002:
			sprite_car3.spriteName="tiaozhan_C";
			sprite_car3_name.spriteName="tiaozhan_911";
			maxSpeed3=(levelRand3-3)*2+145;
			break;
		case 1003:
			sprite_car3.spriteName="tiaozhan_B";
			sprite_car3_name.spriteName="tiaozhan_h5";
			maxSpeed3=(levelRand3-3)*2+170;
			break;
		case 1004:
			sprite_car3.spriteName="tiaozhan_A";
			sprite_car3_name.spriteName="tiaozhan_R8";
			maxSpeed3=(levelRand3-3)*2+215;
			break;
		case 1005:
			sprite_car3.spriteName="tiaozhan_S";
			sprite_car3_name.spriteName="tiaozhan_lanbo";
			maxSpeed3=(levelRand3-3)*2+250;
			break;
		case 1006:
			sprite_car3.spriteName="tiaozhan_S2";
			sprite_car3_name.spriteName="tiaozhan_fuwuqi (2)";
			maxSpeed3=(levelRand3-3)*2+270;
			break;
		}
		// Same mapping for row four, using levelRand4.
		switch(player3_idCar)
		{
		case 1001:
			sprite_car4.spriteName="tiaozhan_D";
			sprite_car4_name.spriteName="tiaozhan_TT";
			maxSpeed4=(levelRand4-3)*2+130;
			break;
		case 1002:
			sprite_car4.spriteName="tiaozhan_C";
			sprite_car4_name.spriteName="tiaozhan_911";
			maxSpeed4=(levelRand4-3)*2+145;
			break;
		case 1003:
			sprite_car4.spriteName="tiaozhan_B";
			sprite_car4_name.spriteName="tiaozhan_h5";
			maxSpeed4=(levelRand4-3)*2+170;
			break;
		case 1004:
			sprite_car4.spriteName="tiaozhan_A";
			sprite_car4_name.spriteName="tiaozhan_R8";
			maxSpeed4=(levelRand4-3)*2+215;
			break;
		case 1005:
			sprite_car4.spriteName="tiaozhan_S";
			sprite_car4_name.spriteName="tiaozhan_lanbo";
			maxSpeed4=(levelRand4-3)*2+250;
			break;
		case 1006:
			sprite_car4.spriteName="tiaozhan_S2";
			sprite_car4_name.spriteName="tiaozhan_fuwuqi (2)";
			maxSpeed4=(levelRand4-3)*2+270;
			break;
		}

		// Same mapping for row five, using levelRand5.
		switch(player4_idCar)
		{
		case 1001:
			sprite_car5.spriteName="tiaozhan_D";
			sprite_car5_name.spriteName="tiaozhan_TT";
			maxSpeed5=(levelRand5-3)*2+130;
			break;
		case 1002:
			sprite_car5.spriteName="tiaozhan_C";
			sprite_car5_name.spriteName="tiaozhan_911";
			maxSpeed5=(levelRand5-3)*2+145;
			break;
		case 1003:
			sprite_car5.spriteName="tiaozhan_B";
			sprite_car5_name.spriteName="tiaozhan_h5";
			maxSpeed5=(levelRand5-3)*2+170;
			break;
		case 1004:
			sprite_car5.spriteName="tiaozhan_A";
			sprite_car5_name.spriteName="tiaozhan_R8";
			maxSpeed5=(levelRand5-3)*2+215;
			break;
		case 1005:
			sprite_car5.spriteName="tiaozhan_S";
			sprite_car5_name.spriteName="tiaozhan_lanbo";
			maxSpeed5=(levelRand5-3)*2+250;
			break;
		case 1006:
			sprite_car5.spriteName="tiaozhan_S2";
			sprite_car5_name.spriteName="tiaozhan_fuwuqi (2)";
			maxSpeed5=(levelRand5-3)*2+270;
			break;
		}

		
		// Entries are appended in row order, rows two to five. Each copies the row's name, car id
		// and computed top speed.
		PlayerChallenges PlayerChallenge_temp=new PlayerChallenges();
		PlayerChallenge_temp.PlayerName=player.Names[nameRand2].ToString();
		PlayerChallenge_temp.PlayerID=player_idCar;
		// Acceleration starts at 0.15 and grows 0.002 per level; for example, level 10 gives 0.17.
		// Both item timers are fixed at 3 for every opponent.
		PlayerChallenge_temp.PlayerJiasu=levelRand2*0.002f+0.15f;
		PlayerChallenge_temp.PlayerMaxjiasu=maxSpeed2;
		PlayerChallenge_temp.PlayerDanqiTime=3;
		PlayerChallenge_temp.PlayerDaodanTime=3;
		player.PlayerChallenge_CarArray.Add(PlayerChallenge_temp);


		PlayerChallenges PlayerChallenge_temp1=new PlayerChallenges();
		PlayerChallenge_temp1.PlayerName=player.Names[nameRand3].ToString();
		PlayerChallenge_temp1.PlayerID=player2_idCar;
		PlayerChallenge_temp1.PlayerJiasu=levelRand3*0.002f+0.15f;
		PlayerChallenge_temp1.PlayerMaxjiasu=maxSpeed3;
		PlayerChallenge_temp1.PlayerDanqiTime=3;
		PlayerChallenge_temp1.PlayerDaodanTime=3;
		player.PlayerChallenge_CarArray.Add(PlayerChallenge_temp1);


		PlayerChallenges PlayerChallenge_temp2=new PlayerChallenges();
		PlayerChallenge_temp2.PlayerName=player.Names[nameRand4].ToString();
		PlayerChallenge_temp2.PlayerID=player3_idCar;
		PlayerChallenge_temp2.PlayerJiasu=(levelRand4*0.002f)+0.15f;
		PlayerChallenge_temp2.PlayerMaxjiasu=maxSpeed4;
		PlayerChallenge_temp2.PlayerDanqiTime=3;
		PlayerChallenge_temp2.PlayerDaodanTime=3;
		player.PlayerChallenge_CarArray.Add(PlayerChallenge_temp2);

		
		PlayerChallenges PlayerChallenge_temp3=new PlayerChallenges();
		PlayerChallenge_temp3.PlayerName=player.Names[nameRand5].ToString();
		PlayerChallenge_temp3.PlayerID=player4_idCar;
		PlayerChallenge_temp3.PlayerJiasu=levelRand5*0.002f+0.15f;
		PlayerChallenge_temp3.PlayerMaxjiasu=maxSpeed5;
		PlayerChallenge_temp3.PlayerDanqiTime=3;
		PlayerChallenge_temp3.PlayerDaodanTime=3;
		player.PlayerChallenge_CarArray.Add(PlayerChallenge_temp3);

		// Hidden until the reveal chain finishes, when it is set back to scale 1.
		Button_bai.transform.localScale=new Vector3(0,0,0);

		// Waits 1..9 whole seconds before the first reveal. Each later step in the chain draws a
		// fresh delay from the same range.
		int time1=Random.Range(1,10);
		Invoke("Onsprite2",time1);
		
		print("Time 1  == "+time1);

	
	}
	/// <summary>
	/// Reveals row two, and sometimes rows three and four with it. num is 1 or 2; on 1 only row two
	/// slides in. Otherwise num2 (1..3) slides in one, two or three rows. Overall, row two alone
	/// has odds 1/2 + 1/6 = 2/3, rows two and three 1/6, and rows two to four 1/6. The next call
	/// starts at the first row not yet shown.
	/// </summary>
	void Onsprite2()
	{
		int num=Random.Range(1,3);
		print("Onsprite2  num == "+num);
		if (num==1) {
			// Only x animates, from -1200 to 0 over half a second, while y stays at the row's
			// height.
			float prv2 = -1200.0F;
			float pst2 = 0.0F;
			sprite2.from = new Vector3(prv2, 162, 1);
			sprite2.to = new Vector3(pst2, 162, 1);
			sprite2.duration = 0.5F;
			sprite2.PlayForward();
			int time2=Random.Range(1,10);
			print("Time 2  == "+time2);
			Invoke("Onsprite3",time2);
		}
		else {
			int num2=Random.Range(1,4);
			print("Onsprite2  number == "+num2);
			if (num2==1) {
				float prv2 = -1200.0F;
				float pst2 = 0.0F;
				sprite2.from = new Vector3(prv2, 162, 1);
				sprite2.to = new Vector3(pst2, 162, 1);
				sprite2.duration = 0.5F;
				sprite2.PlayForward();
				int time2=Random.Range(1,10);
				print("Time 2 == "+time2);
				Invoke("Onsprite3",time2);
			}
			else if(num2==2){
				float prv2 = -1200.0F;
				float pst2 = 0.0F;
				sprite2.from = new Vector3(prv2, 162, 1);
				sprite2.to = new Vector3(pst2, 162, 1);
				sprite2.duration = 0.5F;
				sprite2.PlayForward();
				// Row three sits at y 0, 162 units below row two, matching the spacing the other
				// rows use.
				sprite3.from = new Vector3(prv2, 0, 1);
				sprite3.to = new Vector3(pst2, 0, 1);
				sprite3.duration = 0.5F;
				sprite3.PlayForward();
				int time2=Random.Range(1,10);
				print("Time 2  == "+time2);
				// Rows two and three are both in, so the chain skips Onsprite3.
				Invoke("Onsprite4",time2);
			}
			else if(num2==3)
			{
				float prv2 = -1200.0F;
				float pst2 = 0.0F;
				sprite2.from = new Vector3(prv2, 162, 1);
				sprite2.to = new Vector3(pst2, 162, 1);
				sprite2.duration = 0.5F;
				sprite2.PlayForward();
				sprite3.from = new Vector3(prv2, 0, 1);
				sprite3.to = new Vector3(pst2, 0, 1);
				sprite3.duration = 0.5F;
				sprite3.PlayForward();
				sprite4.from = new Vector3(prv2, -162, 1);
				sprite4.to = new Vector3(pst2, -162, 1);
				sprite4.duration = 0.5F;
				sprite4.PlayForward();
				int time2=Random.Range(1,10);
				print("Time 2  == "+time2);
				// Rows two to four are in, so only row five remains.
				Invoke("Onsprite5",time2);
			}
			else
			{
				float prv2 = -1200.0F;
				float pst2 = 0.0F;
				sprite2.from = new Vector3(prv2, 162, 1);
				sprite2.to = new Vector3(pst2, 162, 1);
				sprite2.duration = 0.5F;
				sprite2.PlayForward();
				sprite3.from = new Vector3(prv2, 0, 1);
				sprite3.to = new Vector3(pst2, 0, 1);
				sprite3.duration = 0.5F;
				sprite3.PlayForward();
				sprite4.from = new Vector3(prv2, -162, 1);
				sprite4.to = new Vector3(pst2, -162, 1);
				sprite4.duration = 0.5F;
				sprite4.PlayForward();
				sprite5.from = new Vector3(prv2, -324, 1);
				sprite5.to = new Vector3(pst2, -324, 1);
				sprite5.duration = 0.5F;
				sprite5.PlayForward();
				Button_hei.transform.localScale=new Vector3(0,0,0);
				Button_bai.transform.localScale=new Vector3(1,1,1);
				

			}
		}
	}
	/// <summary>
	/// Starts at row three. With odds 1/2 + 1/6 = 2/3, only row three slides in and Onsprite4
	/// follows. With odds 1/6, rows three and four slide in and Onsprite5 follows. With odds 1/6,
	/// rows three to five slide in and the buttons swap, ending the chain.
	/// </summary>
	void Onsprite3()
	{
		int num=Random.Range(1,3);
		print("Onsprite3  num == "+num);

		if (num==1) {
			float prv2 = -1200.0F;
			float pst2 = 0.0F;
			sprite3.from = new Vector3(prv2, 0, 1);
			sprite3.to = new Vector3(pst2, 0, 1);
			sprite3.duration = 0.5F;
			sprite3.PlayForward();
			int time3=Random.Range(1,10);
			print("Time 3  == "+time3);
			Invoke("Onsprite4",time3);
		}
		else {
			int num3=Random.Range(1,4);
			print("Onsprite3  number == "+num3);
			if (num3==1) {
				float prv2 = -1200.0F;
				float pst2 = 0.0F;
				sprite3.from = new Vector3(prv2, 0, 1);
				sprite3.to = new Vector3(pst2, 0, 1);
				sprite3.duration = 0.5F;
				sprite3.PlayForward();
				int time3=Random.Range(1,10);
				print("Time 3  == "+time3);
				Invoke("Onsprite4",time3);
			}
			else if(num3==2){
				float prv2 = -1200.0F;
				float pst2 = 0.0F;
				sprite3.from = new Vector3(prv2, 0, 1);
				sprite3.to = new Vector3(pst2, 0, 1);
				sprite3.duration = 0.5F;
				sprite3.PlayForward();
				sprite4.from = new Vector3(prv2, -162, 1);
				sprite4.to = new Vector3(pst2, -162, 1);
				sprite4.duration = 0.5F;
				sprite4.PlayForward();
				int time3=Random.Range(1,10);
				print("Time 3 == "+time3);
				Invoke("Onsprite5",time3);
			}
			else
			{
				float prv2 = -1200.0F;
				float pst2 = 0.0F;
				sprite3.from = new Vector3(prv2, 0, 1);
				sprite3.to = new Vector3(pst2, 0, 1);
				sprite3.duration = 0.5F;
				sprite3.PlayForward();
				sprite4.from = new Vector3(prv2, -162, 1);
				sprite4.to = new Vector3(pst2, -162, 1);
				sprite4.duration = 0.5F;
				sprite4.PlayForward();
				sprite5.from = new Vector3(prv2, -324, 1);
				sprite5.to = new Vector3(pst2, -324, 1);
				sprite5.duration = 0.5F;
				sprite5.PlayForward();
				// All rows are in, so the white button replaces the black one and nothing further
				// is scheduled.
				Button_hei.transform.localScale=new Vector3(0,0,0);
				Button_bai.transform.localScale=new Vector3(1,1,1);
			}
		}
	}

	/// <summary>
	/// num and num4 are each 1 or 2. Row four alone therefore has odds 1/2 + 1/4 = 3/4 and leads to
	/// Onsprite5. Otherwise (1/4) rows four and five slide in together and the buttons swap.
	/// </summary>
	void Onsprite4()
	{
		int num=Random.Range(1,3);
		print("Onsprite4  num == "+num);
		
		if (num==1) {
			float prv2 = -1200.0F;
			float pst2 = 0.0F;
			sprite4.from = new Vector3(prv2, -162, 1);
			sprite4.to = new Vector3(pst2, -162, 1);
			sprite4.duration = 0.5F;
			sprite4.PlayForward();
			int time4=Random.Range(1,10);
			print("Time 4  == "+time4);
			Invoke("Onsprite5",time4);
		}
		else {
			int num4=Random.Range(1,3);
			print("Onsprite4  number == "+num4);
			if (num4==1) {
				float prv2 = -1200.0F;
				float pst2 = 0.0F;
				sprite4.from = new Vector3(prv2, -162, 1);
				sprite4.to = new Vector3(pst2, -162, 1);
				sprite4.duration = 0.5F;
				sprite4.PlayForward();
				int time4=Random.Range(1,10);
				print("Time 4  == "+time4);
				Invoke("Onsprite5",time4);
			}
			else
			{
				float prv2 = -1200.0F;
				float pst2 = 0.0F;
				sprite4.from = new Vector3(prv2, -162, 1);
				sprite4.to = new Vector3(pst2, -162, 1);
				sprite4.duration = 0.5F;
				sprite4.PlayForward();
				sprite5.from = new Vector3(prv2, -324, 1);
				sprite5.to = new Vector3(pst2, -324, 1);
				sprite5.duration = 0.5F;
				sprite5.PlayForward();
				Button_hei.transform.localScale=new Vector3(0,0,0);
				Button_bai.transform.localScale=new Vector3(1,1,1);
			}
		}
	}
	/// <summary>
	/// Final step of the chain: it slides row five in, swaps the buttons and schedules nothing
	/// further.
	/// </summary>
	void Onsprite5()
	{
			float prv2 = -1200.0F;
			float pst2 = 0.0F;
			sprite5.from = new Vector3(prv2, -324, 1);
			sprite5.to = new Vector3(pst2, -324, 1);
			sprite5.duration = 0.5F;
			sprite5.PlayForward();
		Button_hei.transform.localScale=new Vector3(0,0,0);
		Button_bai.transform.localScale=new Vector3(1,1,1);
	}



}
