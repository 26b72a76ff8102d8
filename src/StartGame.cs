/*
 * Start button handler that sends a first-time player to the story loading scene and a returning
 * player to the garage.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {
	public LoadTxt txt;

	public void OnStartButton(){
		var data = gameObject.GetComponent<GameDataManager>();//动态获取组件
		if (!data.gameData.found) {//数据不存在则为第一次进入游戏

			Application.LoadLevel ("LoadingScene");//第一次进入跳转剧情
			print ("第一次进入游戏！");
		} else {//不是第一次进入直接跳转进入车库获得金币

			Application.LoadLevel ("Garage");
			print ("第二次进入游戏");
		}


	}
}
