/*
 * Opens LoadingScene right away if pCarlock_four is set; otherwise it tries to spend 180000 gold
 * to unlock car 1004. When that fails, the popup panel is moved to the origin, and OnClose or
 * OnBuy move it back to y 12000.
 */
using UnityEngine;

public class PlayGameOMZ : MonoBehaviour {
	
	public UIPanel panel;  //弹出窗口
	public UILabel gold;
	
	public void OnOpen()
	{
		Player player = Player.GetInstance();
		
		if(player.pCarlock_four)
		{
			Application.LoadLevel("LoadingScene");
		}
		else 
		{
			// If UseGold returns true, the car ID and its unlock flag are both set before the
			// scene loads.
			bool bk = player.UseGold(180000);
			if(bk)
			{
				player.SetPlayerCarId(1004);
				player.SetCarBool(1004);
				Application.LoadLevel("LoadingScene");
			}
			else
			{
				panel.transform.localPosition = new Vector3(0,0,0);
			}
		}
			
			
	}
	
	public void OnClose()
	{
		panel.transform.localPosition = new Vector3(0,12000,0);
	}
	
	public void OnBuy()
	{
		Player player = Player.GetInstance();
		if(player.IsCharge)
		{
			//支付接口
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("order", "006");
				}
			}
		}
		else
		{
			// Adds 435000 in total (180000 + 255000), then refreshes the label from _gold.
			player.AddGold(180000+255000);
			gold.text = player._gold.ToString();
			panel.transform.localPosition = new Vector3(0,12000,0);
		}
	}
	
	public void OnQiangHua()
	{
		Application.LoadLevel("CarIntensify");
	}
	
}
