/*
 * Before sliding the all-cars panel in, sets its price label, title and picture by whether the
 * player already bought the novice package; closing reverses the slide.
 */
using UnityEngine;


public class Shop : MonoBehaviour 
{
	public TweenPosition _pos;//全车辆面板
	public UILabel _label;
	public UISprite _biaoti;
	public UISprite _sprite;

	public void OnShopScene()
	{
		Player _player = Player.GetInstance();
		if(!_player._NovicePackage)//如果没有购买新手礼包，则显示写着6块的
		{
			this._label.text = "6";
			this._biaoti.spriteName = "xinshou";
			this._sprite.spriteName = "xinshoulibao";
		}
		else//购买后切换为30块
		{
			this._label.text = "30";
			this._biaoti.spriteName = "jisu";
			this._sprite.spriteName = "quancheliangjiesuo";
		}
		this._pos.PlayForward();
	}
	public void CloseShopScene()
	{
		this._pos.PlayReverse();
	}

}
