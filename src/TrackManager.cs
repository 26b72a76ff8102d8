/*
 * Runs one race in the scene. Awake spawns the player's car and the opponents, Start picks up the
 * UI, race record and star rule, RaceStart and StartCarRun begin the race, and RaceOver scores it,
 * pays gold and updates Player. Opponents come from the CarAIAgent children's own settings when
 * Player.Code is true, or from Player's challenge list otherwise, which also changes the payout.
 */
using UnityEngine;
using System.Collections;

//贴在TrackManager上，游戏管理类
public class TrackManager : MonoBehaviour {

    /// <summary>
    /// Set in Awake; GetInstance logs an error but still returns null when no instance has woken
    /// up.
    /// </summary>
    private static TrackManager _instance;
    public Transform _startPos;             //开始位置
    public GameObject _PlayerCar { get; private set; }	//玩家车	
    public bool _IsStarted { get; private set; }        //比赛开始了吗

    protected ArrayList _aiCars;        //电脑车队
    protected ArrayList _allCars;       //全部车
    protected CarControl _carControl;        //玩家车的控制代码
    protected RaceUI _raceUI;                 //比赛界面
    private Rules _rule;                      //得星规则
    private RaceCount _raceCount;             //比赛记录
    /// <summary>
    /// The player car is loaded first, so it is always the first entry of _allCars.
    /// </summary>
    private void Awake()
    {
        _instance = this;
        _aiCars = new ArrayList();
        _allCars = new ArrayList();
        LoadingPlayerCar();
	    Player player = Player.GetInstance();
	    if(player.Code)
		    LoadingAICar();
	    else
		    LoadingPlayerAICar();

    }

    static public TrackManager GetInstance()
    {
        if (!_instance)
            Debug.LogError("TrackManager has not be actived!");
        return _instance;
    }

	/// <summary>
	/// RaceOver, CountNo and AddGold use these fields, so they must not be called before Start.
	/// _rule is whichever Rules subclass sits on this same object.
	/// </summary>
	private void Start()
	{
		_raceUI = FindObjectOfType(typeof(RaceUI)) as RaceUI;
		_raceCount = GetComponent<RaceCount>();
		_rule = GetComponent<Rules>();		//根据是第几关 判断星级 这个可以改
            
		_IsStarted = false;
	}

    /// <summary>
    /// Spawns the prefab named by the player's Id at _startPos, with its control off until
    /// StartCarRun, then copies the player's car attributes onto it. Max speed is _Maxjiasu divided
    /// by 5, so 200 becomes 40.
    /// </summary>
    private void LoadingPlayerCar()
    {
        string resource = "Cars/" + Player.GetInstance().Id;
        _PlayerCar = Instantiate(Resources.Load(resource)) as GameObject;
		HelperTools.ChangeChildTagAndLayer(_PlayerCar, "Player", "Player");
        _PlayerCar.transform.position = _startPos.position;
        _PlayerCar.transform.rotation = _startPos.rotation;
        _carControl = _PlayerCar.GetComponent<CarControl>();
        _carControl.enabled = false;
        _PlayerCar.AddComponent<CarPathRecord>();
        CarAttribute cardata = Player.GetInstance().RetuenCarDate();
        Car car = _PlayerCar.GetComponent<Car>();
		car._maxSpeed = cardata._Maxjiasu/5f;
		car._acceleration = cardata._jiasu;
		car._no2Time = cardata._DanqiTime;
		car._missleTime = cardata._DaodanTime;
		car._driverName = Player.GetInstance().player_name;
		car._carName = Player.GetInstance().PlayerCarNames();
		

		_allCars.Add(_PlayerCar.transform);
    }
	private void LoadingPlayerAICar()
	{
		Player player = Player.GetInstance();
		CarAIAgent[] carAgents = GetComponentsInChildren<CarAIAgent>();
		// Creates one car per challenge entry, placed on the i-th CarAIAgent, so there must be at
		// least as many agents as entries or the indexing fails.
		for(int i=0;i<player.PlayerChallenge_CarArray.Count;i++)
		{
			PlayerChallenges challenge = player.PlayerChallenge_CarArray[i] as PlayerChallenges;
			string resource = "Cars/" + challenge.PlayerID;
			GameObject aiCar = Instantiate(Resources.Load(resource)) as GameObject;
			HelperTools.ChangeChildTagAndLayer(aiCar, "AICar", "AICar");
			aiCar.transform.position = carAgents[i].transform.position;
			aiCar.transform.rotation = carAgents[i].transform.rotation;			
			aiCar.AddComponent<CarPathRecord>();
			aiCar.AddComponent<PlayerAI_No2>();
			aiCar.AddComponent<PlayerAI_Missile>();
			
			// Audio, control, AI and effects start off and the speed-line child is hidden;
			// StartCarRun later turns only control and AI back on.
			aiCar.GetComponent<CarAudio>().enabled = false;
			aiCar.GetComponent<CarControl>().enabled = false;
			aiCar.AddComponent<CarAI>().enabled = false;
			aiCar.GetComponent<CarEffects>().enabled = false;
			aiCar.transform.FindChild("SpeedLine").GetChild(0).gameObject.SetActive(false);
			
			Car car = aiCar.GetComponent<Car>();
			car._maxSpeed = challenge.PlayerMaxjiasu/5f;
			car._acceleration = challenge.PlayerJiasu;
			car._no2Time = challenge.PlayerDanqiTime;
			car._missleTime = challenge.PlayerDaodanTime;
			car._driverName = challenge.PlayerName;
			aiCar.GetComponentInChildren<UILabel>().text = car._driverName;
			
			_aiCars.Add(aiCar.transform);
			_allCars.Add(aiCar.transform);
			car._carName = "PlayerCar";
		}
	}

    /// <summary>
    /// Creates one car per CarAIAgent child, using the agent's own _carID, _maxSpeed and
    /// _acceleration as given, with no division by 5. _no2Time and _missleTime keep the prefab's
    /// values.
    /// </summary>
    private void LoadingAICar()
    {
		
        CarAIAgent[] carAgents = GetComponentsInChildren<CarAIAgent>();
        foreach (CarAIAgent carAgent in carAgents)
        {   
           string resource = "Cars/" + carAgent._carID;
            GameObject aiCar = Instantiate(Resources.Load(resource)) as GameObject;
            HelperTools.ChangeChildTagAndLayer(aiCar, "AICar", "AICar");
            aiCar.transform.position = carAgent.transform.position;
            aiCar.transform.rotation = carAgent.transform.rotation;
            aiCar.AddComponent<CarPathRecord>();
			aiCar.AddComponent<AI_No2>();
			aiCar.AddComponent<AI_Missile>();
            //AI暂不需要音效，油光
            aiCar.GetComponent<CarAudio>().enabled = false;
			aiCar.GetComponent<CarControl>().enabled = false;
            aiCar.AddComponent<CarAI>().enabled = false;
            aiCar.GetComponent<CarEffects>().enabled = false;
            aiCar.transform.FindChild("SpeedLine").GetChild(0).gameObject.SetActive(false);


            //设置速度
            Car car = aiCar.GetComponent<Car>();
            car._maxSpeed = carAgent._maxSpeed;
            //设置加速度
            car._acceleration = carAgent._acceleration;
			car._driverName = "电脑";
            car._carName = "AICar";
            _aiCars.Add(aiCar.transform);
            _allCars.Add(aiCar.transform);
			
        }
    }

  

    //获得某辆车附近的车辆-
    public Transform getNestCar(Transform reference_)
    {
        Transform result = null;
        // Starting at 300 means only cars strictly nearer than 300 units can be chosen, and null
        // comes back when none is. Of a car 250 ahead and one 120 ahead, the 120 one wins.
        float minDistance = 300f;
        for (int i = 0; i < _allCars.Count; ++i)
        {
            Transform item = (_allCars[i] as Transform);
            float angle = HelperTools.GetAngle(reference_.forward, item.position - reference_.position);
            // Cars behind or beside the reference are skipped, and so is the reference car itself,
            // which is also in _allCars.
            if (item == reference_ || Mathf.Abs(angle) > 80f)
            {
                continue;
            }

            float distance = Vector3.Distance(reference_.position, item.position);
            //注 大于300米就不算了 
            if (distance < minDistance)
            {
                minDistance = distance;
                result = item;
            }
        }
        return result;

    }
    //游戏开始 -
    public void StartCarRun()
    {
        // Enables the player's control and each opponent's CarControl and CarAI, which were
        // disabled at spawn; the opponents' audio and effects stay off.
        _carControl.enabled = true;
        foreach (Transform aiCar in _aiCars)
        {
		 aiCar.GetComponent<CarControl>().enabled = true;
            aiCar.GetComponent<CarAI>().enabled = true;
        }
    }

    //读秒开始 一秒一秒读 
    public void RaceStart()
    {
        // The per-second CountNo runs only when there are opponents and _found is set, starting
        // one second in; _IsStarted becomes true either way.
        if (_aiCars.Count > 0 && Player.GetInstance()._found)
            InvokeRepeating("CountNo", 1.0f, 1.0f);
        _IsStarted = true;
    }

    //游戏结束 
    public void RaceOver(uint counter_)
    {
        _PlayerCar.GetComponent<CarAudio>().StopEngine();
        //每次比赛的结果 是否获胜
        _carControl.ChangeToAI();
        _rule.Count();

        //比赛数据
        float completeTime = _raceCount.GetCompleteTime();
        int usedMissileCount = _raceCount.UseMissileCount;
        int usedNo2Count = _raceCount.UseNo2Count;
        int gold = _raceCount.GoldCount;
        // The lower bound equals the value itself, so this only caps at 20000: 25000 becomes 20000
        // and 500 stays 500.
        gold = Mathf.Clamp(gold,gold,20000);
        float driftDistance = _raceCount.GetDriftMaxDistance();
        int barricadeCount = _raceCount.BarricadeCount;

        

        int starLevel = _rule.GetStar();  //获得星级星级
        // gold1 is gold times stars, and gold2 adds the base gold back: 300 gold at 2 stars gives
        // 600 and 900. gold2 is the amount finally paid.
        int gold1 = gold * starLevel;
        int gold2 = gold1 + gold;
       
        //根据情况显示UI
        if (starLevel > 0)
        {
		         if(Player.GetInstance().Code)
                {
                Player.GetInstance().SetGuanka_Xing(starLevel);
                }
                else
                {
                // In challenge mode a win pays a flat 5000 per star, so 15000 for 3 stars. It also
                // drops the first four challenge entries, so the list needs at least four.
                gold2 = gold1 = 5000*starLevel;
                Player.GetInstance().PlayerChallenge_CarArray.RemoveRange(0,4);
                }
            _raceUI.ShowWin(completeTime, usedMissileCount, usedNo2Count, driftDistance, barricadeCount, gold, gold1, gold2, starLevel);
        }
        else
        {
                if(!Player.GetInstance().Code)
                {
                // A lost challenge pays nothing, though the collected gold is still shown.
                gold2 = gold1 = 0;
                Player.GetInstance().PlayerChallenge_CarArray.RemoveRange(0,4);
                }
            _raceUI.ShowLose(completeTime, usedMissileCount, usedNo2Count, driftDistance, barricadeCount, gold, gold1, gold2, starLevel);
		
            // Any loss sets shibai to 1 and switches the player's car id to 1004.
            Player.GetInstance().shibai=1;
            Player.GetInstance().SetPlayerCarId(1004);
            print("jinlaile1111111111111111111111");
        }
        //获取金币
		Player.GetInstance().AddGold(gold2);
		
    }

    //数秒
    private void CountNo()
    {
        // Asks the race record to count over the opponents' transforms and shows that number on
        // the race UI.
        int no = _raceCount.Counter(_aiCars);
        _raceUI.ShowNo(no);
    }

    //加金币
    public void AddGold(int num_ = 10)
    {
        //累加
        _raceUI.AddGold(num_);
        // GoldCount is the value RaceOver later caps and multiplies by the stars.
        _raceCount.GoldCount += num_;
    }

    public ArrayList GetAICars()
    {
        // Returns the live list, so changes made by the caller affect StartCarRun and CountNo.
        return _aiCars;
    }

    public int GetCarNumbers()
    {
        // The +1 is the player's car, which is kept in _allCars but not in _aiCars.
        return _aiCars.Count + 1;
    }
}
