/*
 * Confirm button for the daily reward panel. With IsCharge set, it calls the activity's "order"
 * with "008" and leaves the panel open. Otherwise it claims the reward and moves the panel up to y
 * 2000.
 */
using UnityEngine;

public class JiangLiGuanka : MonoBehaviour 
{
	public UIPanel panel;
	/// <summary>
	/// 确定按钮
	/// </summary>
	public void OnQueDing()
	{
		Player player = Player.GetInstance();
		if (player.IsCharge)
		{
			using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
				using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
					obj_Activity.Call("order", new object[] {"008"});
				}
			}
		}
		else
		{
			// Only award values 1 to 5 reach SetAward2, each passing the same number. Any other
			// value claims nothing, but the panel still moves away.
			if(player.award == 1){			//领取第一天奖励
 				player.SetAward2(1);
			}
			else if(player.award == 2){		//领取第二天奖励
				player.SetAward2(2);
			}
			else if(player.award == 3){		//领取第三天奖励
				player.SetAward2(3);
			}
			else if(player.award == 4){		//领取第四天奖励
				player.SetAward2(4);
			}
			else if(player.award == 5){		//领取第五天奖励
				player.SetAward2(5);
			}
			panel.transform.localPosition = new Vector3(0,2000,0);
		}
	}
	
	public void Back()
	{
		panel.transform.localPosition = new Vector3(0,2000,0);
	}
}
