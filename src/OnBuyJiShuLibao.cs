/*
 * Opens the technology pack panel by moving it to the origin, and closes it by moving it to y
 * 8000.
 */
using UnityEngine;

public class OnBuyJiShuLibao : MonoBehaviour 
{
	public UIPanel pJiShuLibao;
	
	/// <summary>
	/// 补充技术礼包
	/// </summary>
	public void OnBuyJiShuLiBao()
	{
		pJiShuLibao.transform.localPosition = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// 关闭技术礼包
	/// </summary>
	public void OnCloseJiShuLibao()
	{
		pJiShuLibao.transform.localPosition = new Vector3(0,8000,0);
	}
}
