/*
 * Two gift-pack purchase buttons work the same way. When the player's IsCharge flag is set, each
 * calls the current Android activity's "order" method with its own arguments and changes nothing
 * locally. Otherwise each grants items directly through the Player singleton, refreshes both
 * labels, records the pack with SetLibao, and hides the pack's icon and panel.
 */
using UnityEngine;

public class BuyLiBao : MonoBehaviour 
{
	public UIPanel _XinShouLiBao;		//新手大礼包
	public UIPanel _JiShuLiBao;			//技术大礼包
	public UISprite _suo;				//锁
	public UISprite _xuanzeditu;		//选择地图
	public UISprite _lijigoumai;		//立即购买
	public UISprite _Xinshoulibao;		//新手背景图
	public UISprite _JiShuLibao;		//技术背景图
	public UILabel _danqi;				//氮气弹数
	public UILabel _daodan;				//导弹弹数
	
	/// <summary>
	/// 购买技术大礼包按钮
	/// </summary>
	public void OnBuyJishuLiBao()
	{
		Player player = Player.GetInstance();
		if (player.IsCharge){
			print("购买急速大礼包回调");
			using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
				using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
					obj_Activity.Call("order", new object[] {"001"});
				}
			}
		}else{
			// The labels below are read back from the player after both calls, so they show
			// whatever totals it now holds, not the 12 passed here.
			player.SetItemNum(1, 12);	//添加导弹
			player.SetItemNum(2, 12);	//添加氮气
			int Missile = player._Missile;
			_daodan.text = Missile.ToString();
			int Nitrogen = player._Nitrogen;
			_danqi.text = Nitrogen.ToString();
			player.SetCarBool(1004);
			player.SetLibao(3);
			// The lock and buy-now buttons give way to map select only when the current car Id is
			// 1004, the car just unlocked above.
			if (player.Id == 1004)
			{
				_suo.transform.localScale = new Vector3(0f,0f,0f);
				_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
				_lijigoumai.transform.localScale = new Vector3(0f,0f,0f);
			}
			_JiShuLibao.transform.localScale = new Vector3(0f,0f,0f);
			_JiShuLiBao.transform.localPosition = new Vector3(0,8000f,0);
		}
	}
	
	/// <summary>
	/// 购买新手大礼包按钮
	/// </summary>
	public void OnBuyXinshouLiBao()
	{
		Player player = Player.GetInstance();
		if (player.IsCharge){
			print("购买新手大礼包回调");
			using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
				using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
					obj_Activity.Call("order", new object[] {"3", 1, false, 600});
				}
			}
		}else{
			print("购买新手大礼包回调");
			player.SetItemNum(1 ,1);	//添加导弹
			player.SetItemNum(2 ,1);	//添加氮气
			int Missile = player._Missile;
			_daodan.text = Missile.ToString();
			int Nitrogen = player._Nitrogen;
			_danqi.text = Nitrogen.ToString();
			// _Newbie_buy picks the argument to SetNumber: 3 when set, 1 otherwise.
			if (player._Newbie_buy)
			{
				player.SetNumber(3);
			}
			else
			{
				player.SetNumber(1);
			}
			player.SetLibao(1);
			// Unlike the other pack, this branch shows map select without checking the car Id.
			_xuanzeditu.transform.localScale = new Vector3(1f,1f,1f);
			_lijigoumai.transform.localScale = new Vector3(0f,0f,0f);
			player.Set_NovicePackage();
			_Xinshoulibao.transform.localScale = new Vector3(0f,0f,0f);
			_XinShouLiBao.transform.localPosition = new Vector3(0,6000,0);
		}
	}
}
