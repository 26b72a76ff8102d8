/*
 * Item shop popup. OnDaoDan or OnDanQi fills the panel for one item, stores a fixed quantity of 5
 * in Player.ItemNum and shows that item's buy button. The matching Buy method then charges ItemNum
 * × 5000 gold, grants the items and closes the panel. If UseGold returns false, it opens the
 * buy-gold panel instead. OnClose and a successful purchase both set Time.timeScale back to 1.
 */
using UnityEngine;

public class OnBuyItem : MonoBehaviour 
{
	public UISprite pSprite;
	public UIPanel pItemPanel;			//选择道具panel
	public UISprite _Button1;			//导弹
	public UISprite _Button2;			//氮气
	public UILabel _daodan;
	public UILabel _danqi;
	public UIPanel buy_gold;
	public UILabel gold;
	public UILabel gold_num;			//金钱数量
	public UILabel item_num;			//道具数量
	
	/// <summary>
	/// 导弹按钮单击
	/// </summary>
	public void OnDaoDan()
	{
		Player player = Player.GetInstance();
		// ItemNum is kept on the Player so the later buy call charges and grants the same count;
		// the price here is 5 × 5000 = 25000.
		player.ItemNum = 5;				//购买数目
		item_num.text = player.ItemNum.ToString();	//道具数量
		int price = (player.ItemNum) * 5000;		//总价格
		gold_num.text = price.ToString();			//金钱数量
		pSprite.spriteName = "xiaofei_daodan";	//图片
		
		pItemPanel.transform.localPosition = new Vector3(0,0,0);
		// Only one buy button is shown at a time; zero scale hides the other, so the visible
		// button belongs to the item on display.
		_Button1.transform.localScale = new Vector3(1f,1f,1f);
		_Button2.transform.localScale = new Vector3(0f,0f,0f);
	}
	
	/// <summary>
	/// 氮气按钮单击
	/// </summary>
	public void OnDanQi()
	{
		Player player = Player.GetInstance();
		player.ItemNum = 5;				//购买数目
		item_num.text = player.ItemNum.ToString();	//道具数量
		int price = (player.ItemNum) * 5000;		//总价格
		gold_num.text = price.ToString();			//金钱数量
		pSprite.spriteName = "xiaofei_danqi";	//图片
		
		pItemPanel.transform.localPosition = new Vector3(0,0,0);
		_Button2.transform.localScale = new Vector3(1f,1f,1f);
		_Button1.transform.localScale = new Vector3(0f,0f,0f);
	}
	
	/// <summary>
	/// 关闭按钮
	/// </summary>
	public void OnClose()
	{
		Time.timeScale=1;
		pItemPanel.transform.localPosition = new Vector3(0,-2000f,0);
	}
	
	/// <summary>
	/// 购买导弹按钮
	/// </summary>
	public void BuyDaoDan()
	{
		Player player = Player.GetInstance();
		
		Player player2 = Player.GetInstance();
		// The charge is recomputed from ItemNum rather than read from gold_num, so the two match
		// only while ItemNum is unchanged between the calls.
		int Npay = player2.ItemNum* 5000;
		bool ifPay = player2.UseGold(Npay);
		
		if(ifPay){
			// Outside the Garage scene, the scene's SocketUI gets AddSocket(10) no matter how many
			// items were bought.
			if(Application.loadedLevelName != "Garage"){
				FindObjectOfType<SocketUI>().AddSocket(10);
			}
			player.SetItemNum(1,player2.ItemNum);
			int Missile = player._Missile;
			_daodan.text = Missile.ToString();
			pItemPanel.transform.localPosition = new Vector3(0,-2000f,0);
			Time.timeScale=1;
			// The gold label is refreshed only in these six scenes; in any other scene it keeps
			// its old value.
			if(Application.loadedLevelName=="Garage" || Application.loadedLevelName == "DiTuXuanZhe"|| Application.loadedLevelName == "CarIntensify"|| Application.loadedLevelName == "DiTuXinXi"
				|| Application.loadedLevelName == "PlayerChallenge" || Application.loadedLevelName == "Xuanzhemoshi"){
				gold.text=player._gold.ToString();
			}
		}else{
			buy_gold.transform.localPosition = new Vector3(0,0,0);
		}
		print("购买导弹回调！");
	}
	
	/// <summary>
	/// 购买氮气按钮
	/// </summary>
	public void BuyDanQi()
	{
		/*************************购买道具并更新数据**********************************/
		Player player = Player.GetInstance();
		
		Player player2 = Player.GetInstance();
		int Npay = player2.ItemNum* 5000;
		bool ifPay = player2.UseGold(Npay);
		if(ifPay){
			if(Application.loadedLevelName != "Garage"){
				FindObjectOfType<No2UI>().AddNo2(10);
			}
			player.SetItemNum(2,player2.ItemNum);
			int Nitrogen = player._Nitrogen;
			_danqi.text = Nitrogen.ToString();
			pItemPanel.transform.localPosition = new Vector3(0,-2000f,0);
			Time.timeScale=1;
			if(Application.loadedLevelName=="Garage" || Application.loadedLevelName == "DiTuXuanZhe"|| Application.loadedLevelName == "CarIntensify"|| Application.loadedLevelName == "DiTuXinXi"
				|| Application.loadedLevelName == "PlayerChallenge" || Application.loadedLevelName == "Xuanzhemoshi"){
				gold.text=player._gold.ToString();
			}
		}else{
			buy_gold.transform.localPosition = new Vector3(0,0,0);
		}
	}
}
