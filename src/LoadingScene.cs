/*
 * Loads a scene asynchronously. Start unloads unused assets, then passes OnLoadingScene either
 * "1000" when the Player singleton's _found is false, or its Guanka_ID() and stops its music.
 * LoadScene then delays activation by two seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadingScene : MonoBehaviour {


	public GameObject progressBar;
	protected UISlider slider;
	protected string _sceneID;
	protected AsyncOperation async; 
	
	void Start () {
		Resources.UnloadUnusedAssets();
		// Without progressBar, Start returns before any load begins.
		if (progressBar == null) {
			Debug.LogError("progressBar is null");
			return;
		}
		slider = progressBar.GetComponent<UISlider>();
		Player player = Player.GetInstance();
		if(!player._found)
		{
			Debug.Log(player._found);
			OnLoadingScene("1000");
		}
		else
		{
			Debug.Log(player._found);
			OnLoadingScene(player.Guanka_ID());
			Player.GetInstance()._Music.Stop();
		}
	}
	
	public void OnLoadingScene(string sceneID_)
	{
		_sceneID = sceneID_;
		StartCoroutine(LoadScene());
	}
	
	IEnumerator LoadScene()
	{
		yield return new WaitForEndOfFrame();
		async = Application.LoadLevelAsync(_sceneID);
		// Holds the scene switch back until the two-second wait below ends.
		async.allowSceneActivation = false;
		yield return new WaitForSeconds(2);
		async.allowSceneActivation = true;
		yield return async;
	}
}
