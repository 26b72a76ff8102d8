/*
 * Button handlers that load garage scenes, or a level scene picked by window size.
 */
using UnityEngine;

public class SetCarGarage : MonoBehaviour {

	//跳转可改车车库
	public void OnCarGarage () {
		print ("跳转查看车辆");
		Application.LoadLevel ("CanCarage");
	}

	public void OnBack(){
		Application.LoadLevel ("Garage");
	}

	public void OnGoGame(){
		float size = Player.GetInstance ().WindowSize;
		// For example, 1920 loads guankaScene2, and exactly 1900 loads guankaScene.
		if (size > 1900f) {
			Application.LoadLevel ("guankaScene2");
		} else {
			Application.LoadLevel ("guankaScene");
		}
	}
}
