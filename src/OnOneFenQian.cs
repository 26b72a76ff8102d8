/*
 * Handles the purchase button for panel_shouchong. When the player's IsCharge flag is set, it asks
 * the current Android activity to run order with "002". Otherwise it grants the bundle at once and
 * updates the UI, using the same steps as SDK_ShouChong.OnShouChong. OnClose hides the panel by
 * moving it to y 2000.
 */
using UnityEngine;

public class OnOneFenQian : MonoBehaviour {

	public UIPanel panel_shouchong;
	public UISprite button_lijigoumai;
	public UISprite button_xuanzeditu;
	public UILabel label_danqi;
	public UILabel label_daodan;
	public UISprite button_shouchong;
	public UISprite sprite_suo;

	public void OnBuyOnefenqian()
	{
		Player _player = Player.GetInstance ();
		if(_player.IsCharge)
		{
			// The using blocks dispose of both Java handles after the call.
			using(AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("order","002");
				}
			}
		}
		else
		{
			_player.SetItemNum (1, 5);
			_player.SetItemNum (2, 5);
			_player.SetLibao (2);
			_player.SetCarBool (1002);
			if (_player.Id == 1002) {
				sprite_suo.transform.localScale = new Vector3 (0f, 0f, 0f);
				button_xuanzeditu.transform.localScale = new Vector3 (1f, 1f, 1f);
				button_lijigoumai.transform.localScale = new Vector3 (0f, 0f, 0f);
			}
			int count = _player._Missile;
			label_daodan.text = count.ToString ();
			int count2 = _player._Nitrogen;
			label_danqi.text = count2.ToString ();
			button_shouchong.transform.localScale = new Vector3 (0f, 0f, 0f);
			panel_shouchong.transform.localPosition = new Vector3 (0, 2000f, 0f);
		}
	}
	
	public void OnClose()
	{
		panel_shouchong.transform.localPosition = new Vector3(0,2000,0);
	}
}
