/*
 * Closes the no-network popup by moving its panel far below the screen.
 */
using UnityEngine;

public class Wuwangluo : MonoBehaviour {
	public UIPanel panel;

	//无网络提示关闭按钮
	public void OnWuwangluoClose(){//无网络弹出窗口关闭
		panel.transform.localPosition = new Vector3 (0,-10000f,0f);
	}
}
