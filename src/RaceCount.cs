/*
 * Keeps one race's record on TrackManager's object: the counters other scripts raise, the longest
 * drift, the time since the race started and the player's place.
 */
using UnityEngine;
using System.Collections;

//比赛记录，贴在TrackManager上
public class RaceCount : MonoBehaviour {

	public int UseMissileCount;		//用了几个导弹
	public int UseNo2Count;			//用了几次氮气
	public int GoldCount;			//吃到的金币
	public int BarricadeCount;		//撞坏的路障

	private float _driftMaxDistance;	//最长的漂移
	private float _completeTime;		//比赛开始后的时间

	private void Update()
	{
		// Time runs only while TrackManager reports the race as started.
		if (TrackManager.GetInstance()._IsStarted)
			_completeTime += Time.deltaTime;
	}

	//记录一次漂移，只留最长的
	public void RecordDrift(float distance_)
	{
		_driftMaxDistance = Mathf.Max(_driftMaxDistance, distance_);
	}

	public float GetDriftMaxDistance()
	{
		return _driftMaxDistance;
	}

	public float GetCompleteTime()
	{
		return _completeTime;
	}

	//玩家的名次：跑得比玩家远的电脑车数 + 1
	public int Counter(ArrayList aiCars)
	{
		float playerDistance = TrackManager.GetInstance()._PlayerCar.GetComponent<CarPathRecord>()._distance;
		int no = 1;
		// Rivals at 120 and 80 against the player's 100 give place 2; a rival at an equal distance
		// does not push the player down.
		foreach (Transform aiCar in aiCars)
		{
			if (aiCar.GetComponent<CarPathRecord>()._distance > playerDistance)
				no++;
		}
		return no;
	}
}
