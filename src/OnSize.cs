/*
 * Stores the panel's view width in Player.WindowSize once, at Start.
 */
using UnityEngine;


public class OnSize : MonoBehaviour
{
	public UIPanel pan;

	void Start() 
	{
		Player.GetInstance().WindowSize = pan.GetViewSize().x;
	}
}
