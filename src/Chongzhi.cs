/*
 * Hides the tanchuang panel by moving it 2000 units down, or sends order code 009 to the running
 * Android activity.
 */
using UnityEngine;

public class Chongzhi : MonoBehaviour {
	
	public UIPanel tanchuang;
	
	public void OnBack()
	{
		tanchuang.transform.localPosition = new Vector3(0, -2000, 0);
	}
	
	public void Ontanchuang()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("order", "009");
			}
		}
	}
}
