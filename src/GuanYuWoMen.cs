using UnityEngine;

public class GuanYuWoMen : MonoBehaviour 
{
	public UIPanel sprite;	//图片
	
	/// <summary>
	/// 打开
	/// </summary>
	public void OnGuanYuWoMen()
	{
		// Shows the panel at the origin; OnClose hides it at y -2000.
		sprite.transform.localPosition = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// 关闭
	/// </summary>
	public void OnClose()
	{
		sprite.transform.localPosition = new Vector3(0,-2000,0);
	}
}
