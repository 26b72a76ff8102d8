/*
 * Four purchase handlers, each with its own order code and gold amount. When the Player
 * singleton's IsCharge is true, the handler passes that order code to the running Android activity
 * and changes nothing locally. Otherwise it adds a fixed amount of gold straight to the player and
 * refreshes the gold label.
 */
using UnityEngine;

public class BuyGold : MonoBehaviour {

	public UILabel gold;


	public void OnBuyGold_1()
	{
		Player _player = Player.GetInstance ();
		//以下是判断SDK是否区域网络支付
		if (_player.IsCharge == true)
		{
			// The Java method "order" on Unity's current activity is called by name, so it must
			// exist there; the using blocks release both Java references afterwards.
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("order", "003");
				}
			}
        }
		else
		{
			// The label is read back from _player._gold after AddGold, so it shows the new total,
			// not the amount added.
			_player.AddGold (60000);
			gold.text = _player._gold.ToString ();
		}

	}
	public void OnBuyGold_2()
	{
		Player _player = Player.GetInstance ();
		//以下是判断SDK是否区域网络支付
		if (_player.IsCharge == true)
		{
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("order", "004");
				}
			}
		}
		else
		{
			_player.AddGold (150000);
			gold.text = _player._gold.ToString ();
		}
	}
	public void OnBuyGold_3()
	{
		Player _player = Player.GetInstance ();
		//以下是判断SDK是否区域网络支付
		if (_player.IsCharge == true)
		{
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("order", "005");
				}
			}
		}
		else
		{
			_player.AddGold (258000);
			gold.text = _player._gold.ToString ();
		}
	}
	public void OnBuyGold_4()
	{
		Player _player = Player.GetInstance ();
		//以下是判断SDK是否区域网络支付
		if (_player.IsCharge == true)
		{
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
			_player.AddGold (435000);
			gold.text = _player._gold.ToString ();
		}
	}

}
