/*
 * Holds the player as a single, lazily made instance. Saved progress lives in the GameData that a
 * kept GameDataManager loaded. Every setting method changes that data and rewrites the file at
 * once, and the read-only properties read it straight back. Session fields live only in memory.
 * The instance is replaced when its kept manager object has been destroyed; this builds a new
 * manager, which loads the file again, and a new music object.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The player: saved progress read from GameData (every change is saved at once) and the session state.
/// </summary>
public class Player {
	static Player instance;
	GameDataManager manager;
	/// <summary>
	/// The same object as manager.gameData, so the changes made here are what GameDataManager.Save
	/// writes.
	/// </summary>
	GameData data;

	// Session state, not saved.
	public bool IsCharge = true;	// purchases go through the billing order
	public bool Code = true;		// true: level race, false: challenge race
	public int Getyue, GetTian;	// internet date, 0 until it comes
	public int shibai;
	public int ItemNum;
	public float WindowSize;
	public bool StopMusic = true;
	public bool LotteryFanPai;
	public bool LotteryChouJiang = true;
	public int Lottery_ID1, Lottery_ID2, Lottery_ID3, Lottery_ID4, Lottery_ID5;
	public string Lottery_name1, Lottery_name2, Lottery_name3, Lottery_name4, Lottery_name5;
	public int Lottery_ButtonNum;
	public ArrayList Array_item = new ArrayList();
	/// <summary>
	/// Its count sets how many rival agents Host lays beside TrackManager, with a minimum of three.
	/// </summary>
	public ArrayList PlayerChallenge_CarArray = new ArrayList();
	public CarData _NowData = new CarData();
	public AudioSource _Music;
	public AudioListener _Listener;

	// Saved progress.
	public bool _found { get { return data.found; } }
	public int _gold { get { return data.gold; } }
	public int _Missile { get { return data.Missile; } }
	public int _Nitrogen { get { return data.Nitrogen; } }
	public string player_name { get { return data.player_name; } }
	public CarInitData _Car1 { get { return data.Car1; } }
	public CarInitData _Car2 { get { return data.Car2; } }
	public CarInitData _Car3 { get { return data.Car3; } }
	public CarInitData _Car4 { get { return data.Car4; } }
	public CarInitData _Car5 { get { return data.Car5; } }
	public CarInitData _Car6 { get { return data.Car6; } }
	public Player_guanka[] player_guanka { get { return data.guanka_data; } }
	public string _GuankaID { get { return data._GuankaID.ToString(); } }
	public bool _suo2 { get { return data._suo2; } }
	public bool _suo3 { get { return data._suo3; } }
	public bool _suo4 { get { return data._suo4; } }
	public bool _suo5 { get { return data._suo5; } }
	public bool _suo6 { get { return data._suo6; } }
	public bool _suo7 { get { return data._suo7; } }
	public bool _suo8 { get { return data._suo8; } }
	public int Id { get { return data._id; } }
	public bool pCarlock_four { get { return data.Carlock_four; } }
	public bool _NovicePackage { get { return data.NovicePackage; } }
	public bool _Newbie_buy { get { return data.Newbie_buy; } }
	public bool libao_xinshou { get { return data.libao_xinshou; } }
	public bool libao_shouchong { get { return data.libao_shouchong; } }
	public bool libao_jishu { get { return data.libao_jishu; } }
	public int LQ_day { get { return data.LQ_day; } }
	public int yue { get { return data.yue; } }
	public int tian { get { return data.tian; } }
	public int Lottery_yue { get { return data.Lottery_yue; } }
	public int Lottery_tian { get { return data.Lottery_tian; } }
	public int Lottery_num { get { return data.Lottery_num; } }
	public ArrayList Names { get { return data.str_name; } }
	// The sign-in day to claim next.
	public int award { get { return data.LQ_day + 1; } }

	// A new instance is made when the kept objects are gone (only an engine reset destroys them).
	public static Player GetInstance() {
		// Unity's bool test fails for a destroyed manager, so a player whose kept objects were
		// destroyed is rebuilt rather than reused.
		if (instance == null || !instance.manager)
			instance = new Player();
		return instance;
	}

	Player() {
		GameObject keep = new GameObject("GameDataManager");
		Object.DontDestroyOnLoad(keep);
		// Adding the component to an active object runs its Awake at once, so gameData is loaded
		// before the next line reads it.
		manager = keep.AddComponent<GameDataManager>();
		data = manager.gameData;
		GameObject music = new GameObject("Music");
		Object.DontDestroyOnLoad(music);
		_Music = music.AddComponent<AudioSource>();
		_Music.Play();
		_Listener = music.AddComponent<AudioListener>();
		// Filled in memory only: saving here would mark a new player's save as found.
		if (data.str_name.Count == 0) {
			TextAsset names = Resources.Load("Names") as TextAsset;
			// One name per line; empty lines are dropped.
			data.str_name.AddRange(names.text.Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
		}
	}

	void Save() {
		manager.Save();
	}

	public void AddGold(int n) {
		data.gold += n;
		Save();
	}

	/// <summary>
	/// When gold is short it refuses without a change or a save: with 50 gold, UseGold(80) returns
	/// false and leaves 50, while UseGold(50) leaves 0 and returns true.
	/// </summary>
	public bool UseGold(int n) {
		if (data.gold < n)
			return false;
		data.gold -= n;
		Save();
		return true;
	}

	// kind 1: missiles, 2: nitro.
	public void SetItemNum(int kind, int n) {
		// Any other kind changes nothing, but the file is still written.
		if (kind == 1)
			data.Missile += n;
		else if (kind == 2)
			data.Nitrogen += n;
		Save();
	}

	public void SetCarBool(int id) {
		// Car 1001 has no lock flag here; any other id changes nothing but still saves.
		switch (id) {
		case 1002: data.Carlock_two = true; break;
		case 1003: data.Carlock_three = true; break;
		case 1004: data.Carlock_four = true; break;
		case 1005: data.Carlock_five = true; break;
		case 1006: data.Carlock_six = true; break;
		}
		Save();
	}

	public void SetPlayerCarId(int id) {
		data._id = id;
		Save();
	}

	// 1 starter pack, 2 first-charge pack, 3 tech pack.
	public void SetLibao(int k) {
		if (k == 1)
			data.libao_xinshou = true;
		else if (k == 2)
			data.libao_shouchong = true;
		else if (k == 3)
			data.libao_jishu = true;
		Save();
	}

	public void SetNumber(int n) {
		data.Number = n;
		Save();
	}

	public void Set_NovicePackage() {
		data.NovicePackage = true;
		Save();
	}

	public void SavePlayerName(string name) {
		data.player_name = name;
		Save();
	}

	/// <summary>
	/// Any id other than 1001 to 1005 gives Car6.
	/// </summary>
	CarInitData Car(int id) {
		switch (id) {
		case 1001: return data.Car1;
		case 1002: return data.Car2;
		case 1003: return data.Car3;
		case 1004: return data.Car4;
		case 1005: return data.Car5;
		default: return data.Car6;
		}
	}

	// stat 1 acceleration, 2 top boost, 3 charge time, 4 missile time.
	public void Car_level(int id, int stat) {
		// Each call raises one stat by a fixed step and that stat's level by one. Missile time
		// goes down instead: at 2.0, a stat-4 call leaves 1.95.
		CarInitData car = Car(id);
		switch (stat) {
		case 1: car.nJiasu += 0.002f; car.nItemLevel_jiasu++; break;
		case 2: car.nMaxjiasu += 5; car.nItemLevel_Maxjiasu++; break;
		case 3: car.nDanQiTime += 0.1f; car.nItemLevel_danqi++; break;
		case 4: car.nDaoDanTime -= 0.05f; car.nItemLevel_daodan++; break;
		}
		Save();
	}

	public void Upgrade(int id) {
		// Takes one step on each of the four stats and writes the file four times.
		for (int stat = 1; stat <= 4; stat++)
			Car_level(id, stat);
	}

	public CarAttribute RetuenCarDate() {
		// Copies the current car's values into a new object, so changing the copy does not touch
		// the save.
		CarInitData car = Car(Id);
		CarAttribute attribute = new CarAttribute();
		attribute.nItemLevel_jiasu = car.nItemLevel_jiasu;
		attribute.nItemLevel_Maxjiasu = car.nItemLevel_Maxjiasu;
		attribute.nItemLevel_daodan = car.nItemLevel_daodan;
		attribute.nItemLevel_danqi = car.nItemLevel_danqi;
		attribute._jiasu = car.nJiasu;
		attribute._Maxjiasu = car.nMaxjiasu;
		attribute._DanqiTime = car.nDanQiTime;
		attribute._DaodanTime = car.nDaoDanTime;
		return attribute;
	}

	public string PlayerCarNames() {
		string[] names = { "捷达", "宝世捷", "悍马", "奥迪", "蓝博", "法拉利" };
		// Id must be 1001 to 1006, since it indexes the six names counted from 1001.
		return names[Id - 1001];
	}

	// A rival's car for a roll of 1..100: 70 in 100 the player's own, else a neighbour.
	int RivalCar(int own, int r) {
		// Rolls 1 to 70 keep the player's own car, 71 to 85 take the car below and 86 up take the
		// car above. The ends fold back: 1001 with a roll of 80 gives 1002, and 1006 with 90 gives
		// 1005.
		if (r <= 70)
			return own;
		if (r <= 85)
			return own == 1001 ? 1002 : own - 1;
		return own == 1006 ? 1005 : own + 1;
	}

	public int m_1001Car(int r) { return RivalCar(1001, r); }
	public int m_1002Car(int r) { return RivalCar(1002, r); }
	public int m_1003Car(int r) { return RivalCar(1003, r); }
	public int m_1004Car(int r) { return RivalCar(1004, r); }
	public int m_1005Car(int r) { return RivalCar(1005, r); }
	public int m_1006Car(int r) { return RivalCar(1006, r); }

	public string Guanka_ID() {
		return _GuankaID;
	}

	// Keeps the best stars of the current level and unlocks the next one.
	public void SetGuanka_Xing(int stars) {
		// For _GuankaID 1003, i is 2: the stars rise only if the new count is higher, and level
		// 1004's guanka_suo and _suo4 are set.
		int i = data._GuankaID - 1001;
		if (stars > data.guanka_data[i].guanka_level)
			data.guanka_data[i].guanka_level = stars;
		if (i + 1 < data.guanka_data.Length)
			data.guanka_data[i + 1].guanka_suo = true;
		switch (i + 2) {
		case 2: data._suo2 = true; break;
		case 3: data._suo3 = true; break;
		case 4: data._suo4 = true; break;
		case 5: data._suo5 = true; break;
		case 6: data._suo6 = true; break;
		case 7: data._suo7 = true; break;
		case 8: data._suo8 = true; break;
		}
		Save();
	}

	public void SetAward2(int day) {
		// The date stored is the session's Getyue and GetTian, which stay 0 until the internet
		// date arrives.
		data.LQ_day = day;
		data.yue = Getyue;
		data.tian = GetTian;
		Save();
	}

	public void SetLotteryNum(int n) {
		data.Lottery_num = n;
		Save();
	}

	// One free draw less while any are left.
	public bool SetLotteryMainfei() {
		// With one free draw left it returns true and leaves 0; at 0 it returns false and writes
		// nothing.
		if (data.Lottery_num <= 0)
			return false;
		data.Lottery_num--;
		Save();
		return true;
	}

	public void SetLotteryTime(int month, int day) {
		data.Lottery_yue = month;
		data.Lottery_tian = day;
		Save();
	}
}
