/*
 * Base of the star rules. A subclass's Count computes _starLevel from the RaceCount on the same
 * object, and GetStar reads it back, so Count must run first.
 */
using UnityEngine;

//得星规则的基类，与RaceCount贴在同一个物体(TrackManager)上
public abstract class Rules : MonoBehaviour {

	protected int _starLevel;			//星级
	protected RaceCount _raceCount;		//比赛记录

	public Rules()
	{
	}

	protected void Awake()
	{
		// Needs RaceCount on this object; Host adds it to TrackManager beside the rule.
		_raceCount = GetComponent<RaceCount>();
	}

	//根据比赛记录算星级
	public abstract void Count();

	public int GetStar()
	{
		return _starLevel;
	}
}
