/*
 * Shows pShouChongLibao by moving it to the origin and hides it by moving it to y 2000.
 */
using UnityEngine;

public class OnShouChong : MonoBehaviour {
	
	public UIPanel pShouChongLibao;
	
	public void OnpShouChongLibao()
	{
		pShouChongLibao.transform.localPosition = new Vector3 (0, 0, 0);
	}
	
	public void OnClosepShouChongLibao()
	{
		pShouChongLibao.transform.localPosition = new Vector3 (0,2000, 0);
	}
}
