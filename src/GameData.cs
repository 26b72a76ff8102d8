/*
 * Holds one player's saved progress: gold, item counts, car and level unlock flags, a 25-slot
 * level table, six sets of starting car attributes, and sign-in, lottery and gift-pack counters.
 * The constructor gives most fields their starting values, so a freshly built object is a new
 * player's state. Nothing in this class reads or changes the data after that.
 */
using System.Collections;

/// <summary>
/// A struct, so each guanka_data element lives inside the array, and guanka_data[i].field assigns
/// to the element itself. Copying an element into a local and changing the local leaves the array
/// untouched.
/// </summary>
public struct Player_guanka
{
    public bool guanka_suo;
    public int guanka_level;
}
public class GameData
{
   /// <summary>
   /// Not set by the constructor, so it stays null until assigned elsewhere.
   /// </summary>
   public string key;

   //玩家进度
   public bool found;
   public bool Limit_button;
   public int  Nitrogen;   //氮气
   public int  Missile;    //导弹
   public string player_name;//名字

   public bool Carlock_two;
   public bool Carlock_three;
   public bool Carlock_four;
   public bool Carlock_five;
   public bool Carlock_six;
   public bool NovicePackage;
   public bool Newbie_buy;
  
   //这是一局车里面的属性(自己)
    public CarInitData Car1;
	public CarInitData Car2;
	public CarInitData Car3;
    public CarInitData Car4;
    public CarInitData Car5;
    public CarInitData Car6;
   //自己车队的关卡数据
   public Player_guanka[] guanka_data;

   public int _GuankaID;  
   public bool _Jishu;
   public int  _id;
   public int  CarMax;
   public int Number;


   /// <summary>
   /// Two flag groups kept apart from guanka_data: _guanka1 to _guanka8, and _suo2 to _suo8 with no
   /// _suo1. The constructor sets all fifteen to false.
   /// </summary>
   public bool _guanka1, 
                _guanka2,
                _guanka3,
                _guanka4,
                _guanka5,
                _guanka6,
                _guanka7,
                _guanka8,
				
                _suo2,
				_suo3,
				_suo4,
				_suo5,
                _suo6,
                _suo7,
                _suo8;
   public int gold;            //玩家的金币
   public ArrayList str_name;//AI名字s
   //签到系统
    public int yue;//初始签到月份
    public int tian;//初始签到天数
    public int LQ_day;//已领取天数
    public bool day_bool;
    public bool libao_xinshou;
    public bool libao_shouchong;
    public bool libao_jishu;
    public int award_1;
    public int award_2;
    public int award_3;
    public int award_4;
    public int award_5;
    public int Lottery_tian;
    public int Lottery_yue;
    public int Lottery_num;

    public GameData()
    {
        // Starts empty rather than null, so callers can add names straight away.
        str_name = new ArrayList(); 
        // Fixed at 25 slots; the loop below writes false and 0, the same values a new struct array
        // already holds.
        guanka_data = new Player_guanka[25];
         
         for (int i = 0; i < 25; i++)
         {
             guanka_data[i].guanka_suo = false;
             guanka_data[i].guanka_level = 0;
         }



			_guanka1 = false;
			_guanka2 = false;
			_guanka3 = false;
			_guanka4 = false;
			_guanka5 = false;
			_guanka6 = false;
            _guanka7 = false;
			_guanka8 = false;

			_suo2 = false;
			_suo3 = false;
			_suo4 = false;
			_suo5 = false;
			_suo6 = false;
            _suo7 = false;
			_suo8 = false;
           
            Newbie_buy = false;

        found = false;
        _Jishu = false;

        //签到数据
        day_bool = false;
        yue=0;
        tian=0;
        LQ_day=0;
		// _id and CarMax both start at 1006, and _GuankaID at 1001.
		_id = 1006;
        CarMax = 1006;
        _GuankaID = 1001;
        Nitrogen = 0;
        Missile = 0;
        Carlock_two = false;
        Carlock_three = false;
        Carlock_four = false;
        Carlock_five = false;
        Carlock_six = false;
        // Limit_button is the only bool the constructor sets to true.
        Limit_button = true;
        NovicePackage = false;
        Number = 1;
        gold = 20000;

        //车辆初始属性
        Car1 = new CarInitData();
        Car1.nMaxjiasu = 150;
        Car1.nJiasu = 0.09f;
        Car1.nItemLevel_jiasu = 1;
        Car1.nItemLevel_Maxjiasu = 1;
        Car1.nItemLevel_daodan = 1;
        Car1.nItemLevel_danqi = 1;
		Car1.nDaoDanTime = 0.5f;
		Car1.nDanQiTime = 3f;
	
        //车辆初始属性
        Car2 = new CarInitData();
        Car2.nMaxjiasu = 200;
        Car2.nJiasu = 0.1f;
        Car2.nItemLevel_jiasu = 1;
        Car2.nItemLevel_Maxjiasu = 1;
        Car2.nItemLevel_daodan = 1;
        Car2.nItemLevel_danqi = 1;	
		Car2.nDaoDanTime = 0.5f;
		Car2.nDanQiTime = 3f;
		
		//车辆初始属性
        Car3 = new CarInitData();
        Car3.nMaxjiasu = 250;
        Car3.nJiasu = 0.11f;
        Car3.nItemLevel_jiasu = 1;
        Car3.nItemLevel_Maxjiasu = 1;
        Car3.nItemLevel_daodan = 1;
        Car3.nItemLevel_danqi = 1;
		Car3.nDaoDanTime = 0.5f;
		Car3.nDanQiTime = 3f;
        //车辆初始属性
        Car4 = new CarInitData();
        Car4.nMaxjiasu = 300;
        Car4.nJiasu = 0.12f;
        Car4.nItemLevel_jiasu = 1;
        Car4.nItemLevel_Maxjiasu = 1;
        Car4.nItemLevel_daodan = 1;
        Car4.nItemLevel_danqi = 1;
        Car4.nDaoDanTime = 0.5f;
        Car4.nDanQiTime = 3f;
        //车辆初始属性
        Car5 = new CarInitData();
        Car5.nMaxjiasu = 350;
        Car5.nJiasu = 0.15f;
        Car5.nItemLevel_jiasu = 1;
        Car5.nItemLevel_Maxjiasu = 1;
        Car5.nItemLevel_daodan = 1;
        Car5.nItemLevel_danqi = 1;
        Car5.nDaoDanTime = 0.5f;
        Car5.nDanQiTime = 3f;
        //车辆初始属性
        Car6 = new CarInitData();
        Car6.nMaxjiasu = 400;
        Car6.nJiasu = 0.17f;
        Car6.nItemLevel_jiasu = 1;
        Car6.nItemLevel_Maxjiasu = 1;
        Car6.nItemLevel_daodan = 1;
        Car6.nItemLevel_danqi = 1;
        Car6.nDaoDanTime = 0.5f;
        Car6.nDanQiTime = 3f;

	    player_name = null;
        //福利雨
        award_1 = 0;
        award_2 = 0;
        award_3 = 0;
        award_4 = 0;
        award_5 = 0;
     
        //抽奖送
        Lottery_tian = 0;
        Lottery_yue = 0;
        // Lottery_num starts at 3, while its day and month fields start at 0.
        Lottery_num = 3;

        //礼包
        libao_jishu = false;
        libao_xinshou = false;
        libao_shouchong = false;
    }
}
