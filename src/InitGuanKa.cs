/*
 * On screens at least 1920 pixels wide, Start moves the start and gift buttons 100 units down and
 * the slider 100 units right, once per scene start.
 */
using UnityEngine;

public class InitGuanKa : MonoBehaviour 
{
	public UISprite Button_kaishi;
	public UISprite Button_libao;
	public UISprite _huadongtiao;
	
	// Use this for initialization
	void Start () 
	{
		if (Screen.width >= 1920)
		{
			Vector2 KaiShiPos;
			KaiShiPos.x = Button_kaishi.transform.localPosition.x;
			KaiShiPos.y = Button_kaishi.transform.localPosition.y - 100;
			// The Vector2 converts to a Vector3 with z set to 0.
			Button_kaishi.transform.localPosition = KaiShiPos;
			
			Vector2 LiBaoPos;
			LiBaoPos.x = Button_libao.transform.localPosition.x;
			LiBaoPos.y = Button_libao.transform.localPosition.y - 100;
			Button_libao.transform.localPosition = LiBaoPos;
			
			Vector2 HuaDongPos;
			HuaDongPos.x = _huadongtiao.transform.localPosition.x + 100;
			HuaDongPos.y = _huadongtiao.transform.localPosition.y;
			_huadongtiao.transform.localPosition = HuaDongPos;
		}
	}
}
