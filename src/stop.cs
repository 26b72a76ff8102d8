/*
 * Pauses by zeroing Time.timeScale and centring the panel; resumes by restoring both.
 */
using UnityEngine;

public class stop : MonoBehaviour {

	public UIPanel panel;
	public void OnGameStop()
	{
		panel.transform.localPosition = new Vector3(0,0,0);
		Time.timeScale =0;
	}
	public void OnGameGo()
	{
		Time.timeScale =1;
		panel.transform.localPosition = new Vector3(0,-8000,0);
	}
}
