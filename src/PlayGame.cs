/*
 * Routes a play request by the player's _GuankaID. "1001" always loads LoadingScene with Code set
 * true. "1002" through "1008" load only when the matching _suo flag is true; otherwise the
 * OemAction tween plays forward instead. BuyOEM either calls the Android activity's "order" method
 * when IsCharge is true, or hides the seven guankasuo objects and reverses the tween. OnOEM and
 * OnCloseOEM only play that tween forward or in reverse.
 */
using UnityEngine;

public class PlayGame : MonoBehaviour {

	public TweenPosition OemAction;
	public GameObject guankasuo2;
	public GameObject guankasuo3;
	public GameObject guankasuo4;
	public GameObject guankasuo5;
	public GameObject guankasuo6;
	public GameObject guankasuo7;
	public GameObject guankasuo8;
	
	public void OnPlayGame()
	{
		Player player = Player.GetInstance();
		
		print ("guankaid ====== "+player._GuankaID);
		// An ID outside "1001" to "1008" matches no branch, so the click does nothing.
		if(player._GuankaID=="1001")
		{
			Player.GetInstance().Code= true;
				Application.LoadLevel("LoadingScene");
		}
		else if(player._GuankaID=="1002")
		{
			// The same pattern repeats below, with _suo3 to _suo8 paired to IDs "1003" to "1008".
			if(!player._suo2)
			{
				OemAction.PlayForward();
			}
			else
			{
				Player.GetInstance().Code= true;
				Application.LoadLevel("LoadingScene");
			}
		}
		else if(player._GuankaID=="1003")
		{
			if(!player._suo3)
			{
				OemAction.PlayForward();
			}
			else
			{
				Player.GetInstance().Code= true;
				Application.LoadLevel("LoadingScene");
			}
		}
		else if(player._GuankaID=="1004")
		{
			if(!player._suo4)
			{
				OemAction.PlayForward();
			}
			else
			{
				Player.GetInstance().Code= true;				
				Application.LoadLevel("LoadingScene");
			}
		}
		else if(player._GuankaID=="1005")
		{
			if(!player._suo5)
			{
				OemAction.PlayForward();
			}
			else
			{
				Player.GetInstance().Code= true;				
				Application.LoadLevel("LoadingScene");
			}
		}
		else if(player._GuankaID=="1006")
		{
			if(!player._suo6)
			{
				OemAction.PlayForward();
			}
			else
			{
				Player.GetInstance().Code= true;
				Application.LoadLevel("LoadingScene");
			}
		}
		else if(player._GuankaID=="1007")
		{
			if(!player._suo7)
			{
				OemAction.PlayForward();
			}
			else
			{
				Player.GetInstance().Code= true;	
				Application.LoadLevel("LoadingScene");
			}
		}
		else if(player._GuankaID=="1008")
		{
			if(!player._suo8)
			{
				OemAction.PlayForward();
			}
			else
			{
				Player.GetInstance().Code= true;	
				Application.LoadLevel("LoadingScene");
			}
		}
		
	}
	
	
	public void OnOEM()
	{
		OemAction.PlayForward();
	}
	
	public void BuyOEM()
	{
		Player player = Player.GetInstance();
		if(player.IsCharge)
		{
			//支付接口
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				// The using blocks dispose both Java handles after the single order call.
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("order", "5136155", "关卡解锁礼包");
				}
			}
		}
		else
		{
			// Zero scale hides each lock object while leaving it active, and then the tween runs
			// back.
			guankasuo2.transform.localScale = new Vector3(0,0,0);
			guankasuo3.transform.localScale = new Vector3(0,0,0);
			guankasuo4.transform.localScale = new Vector3(0,0,0);
			guankasuo5.transform.localScale = new Vector3(0,0,0);
			guankasuo6.transform.localScale = new Vector3(0,0,0);
			guankasuo7.transform.localScale = new Vector3(0,0,0);
			guankasuo8.transform.localScale = new Vector3(0,0,0);
			OemAction.PlayReverse();
		}
		// Runs in both branches, so it also prints after the Android order call.
		print("购买解锁所有关卡礼包");
		
	}
	
	public void OnCloseOEM()
	{
		OemAction.PlayReverse();
	}
}
