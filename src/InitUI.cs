/*
 * Start fills the main menu from the Player singleton: gold, missile and nitrogen counts, and
 * name. It hides gift icons already claimed and marks the seven-day sign-in row. It then brings
 * one popup on screen by moving its panel to the origin. With no stored name this is the
 * name-entry panel. Otherwise, when the stored date is behind and fewer than seven days are
 * claimed, it is the reward panel, or the no-network panel when NetState reports UnReachable.
 */
using UnityEngine;

public class InitUI : MonoBehaviour {
	public UISprite _XinshouLibao;		//新手礼包
	public UISprite _JiShuLibao;		//技术礼包
	public UISprite _shouchong;			//首充礼包
	public UIPanel _fenqian;			//粉钱UI
	public UIPanel _Xinshou;			//新手礼包
	public UIPanel _Jishu;				//技术礼包
	public UILabel _danqi;				//氮气数量
	public UILabel _daodan;				//导弹数量
	public UILabel _goldNumber;			//人民币数量
	
	public UIPanel name;				//姓名
	public UILabel playername;			//玩家名称
	
	public UISprite sprite_LQ1;			//已领取状图片
	public UISprite sprite_LQ2;
	public UISprite sprite_LQ3;
	public UISprite sprite_LQ4;
	public UISprite sprite_LQ5;
	public UISprite sprite_LQ6;
	public UISprite sprite_LQ7;
	
	public UISprite dangqian_day1;		//当前是第几天的图片
	public UISprite dangqian_day2;
	public UISprite dangqian_day3;
	public UISprite dangqian_day4;
	public UISprite dangqian_day5;
	public UISprite dangqian_day6;
	public UISprite dangqian_day7;
	
	public NetState net_wangluo;		//判断UI"当前网络"信息
	
	public NetTime net_time;			//获得当前时间
	
	public UIPanel meiwang;				//没网界面
	public UIPanel jiangli;				//奖励界面
	
	public UIPanel jishulibao;			//技术礼包界面（第一次进入游戏购买技术礼包的界面）
	public UIPanel Size;				//判断屏幕大小
	
	
	// Use this for initialization
	void Start () 
	{
		Player player = Player.GetInstance();	//获取实例
		_goldNumber.text = player._gold.ToString();	//显示人民币
		
		//当前礼包是否领取
		if(player.libao_xinshou)
		{
			_XinshouLibao.transform.localScale = new Vector3(0f,0f,0f);
		}
		if(player.libao_shouchong)
		{
			_shouchong.transform.localScale = new Vector3(0f,0f,0f);
		}
		if(player.libao_jishu)
		{
			_JiShuLibao.transform.localScale = new Vector3(0f,0f,0f);
		}
		if (player.shibai == 1)
		{
			// shibai is cleared before the technology pack panel opens, so a value of 1 opens it
			// on only one scene start until it is set to 1 again.
			player.shibai = 0;
			jishulibao.transform.localPosition = new Vector3(0,0,0);
		}
		string userName = player.player_name;	//获取UserInfo
		/*获得领取状态*/
		switch(player.LQ_day)
		{
		case 0:		//全部未领取
			dangqian_day1.spriteName = "meiri_2";
			break;
		case 1:		//已领取第一天
			sprite_LQ1.transform.localScale = new Vector3(1f,1f,1f);
			dangqian_day2.spriteName = "meiri_2";
			break;
		case 2:		//已领取第二天
			sprite_LQ1.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ2.transform.localScale = new Vector3(1f,1f,1f);
			dangqian_day3.spriteName = "meiri_2";
			break;
		case 3:		//已领取第三天
			sprite_LQ1.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ2.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ3.transform.localScale = new Vector3(1f,1f,1f);
			dangqian_day4.spriteName = "meiri_2";
			break;
		case 4:		//已领取第四天
			sprite_LQ1.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ2.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ3.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ4.transform.localScale = new Vector3(1f,1f,1f);
			dangqian_day5.spriteName = "meiri_2";
			break;
		case 5:		//已领取第五天
			sprite_LQ1.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ2.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ3.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ4.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ5.transform.localScale = new Vector3(1f,1f,1f);
			dangqian_day6.spriteName = "meiri_2";
			break;
		case 6:		//已领取第六天
			sprite_LQ1.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ2.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ3.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ4.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ5.transform.localScale = new Vector3(1f,1f,1f);
			sprite_LQ6.transform.localScale = new Vector3(1f,1f,1f);
			dangqian_day7.spriteName = "meiri_2";
			break;
		}

		if (userName == null)				//判断是否登陆，没有登陆让玩家输入名字
		{
			name.transform.localPosition = new Vector3(0,0,0);
		}
		else
		{
			name.transform.localPosition = new Vector3(0,-6000,0);
			// This branch needs Getyue to be non-zero and different from yue. When Getyue is 0 but
			// yue is not, neither branch runs and no popup appears.
			if (player.Getyue != 0 && player.yue != player.Getyue)	//另一个月（含跨年），0为还没取到时间
			{
				if (player.LQ_day != 7)
				{
					NetWorkState state = net_wangluo.GetState();	//NetState对象获得当前状态
					if (state == NetWorkState.UnReachable)			//没网
					{
						meiwang.transform.localPosition = new Vector3(0,0,0);
					}
					else										//有网
					{
						jiangli.transform.localPosition = new Vector3(0,0,0);
					}
				}
			}
			else if (player.yue == player.Getyue)
			{
				// Within the same month the popup appears only when the stored day tian is below
				// GetTian; an equal day shows nothing.
				if (player.tian < player.GetTian)
				{
					if (player.LQ_day != 7)
					{
						NetWorkState state = net_wangluo.GetState();	//NetState对象获得当前状态
						if (state == NetWorkState.UnReachable)			//没网
						{
							meiwang.transform.localPosition = new Vector3(0,0,0);
						}
						else										//有网
						{
							jiangli.transform.localPosition = new Vector3(0,0,0);
						}
					}
				}
			}
		}
		// This runs even when userName is null, so the label is then set from that same null
		// value.
		playername.text = player.player_name;			//显示名字
		
		_danqi.text = player._Nitrogen.ToString();		//显示氮气数量
		_daodan.text = player._Missile.ToString();		//显示导弹数量
	}
}
