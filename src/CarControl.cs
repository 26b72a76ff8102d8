/*
 * Hands the car to the computer: it turns this player control off and enables a CarAI, adding one
 * first if the car has none.
 */
using UnityEngine;

//玩家的驾驶控制
public class CarControl : MonoBehaviour {

	//比赛结束，交给电脑开
	public void ChangeToAI()
	{
		enabled = false;
		CarAI ai = GetComponent<CarAI>();
		if (!ai)
			ai = gameObject.AddComponent<CarAI>();
		ai.enabled = true;
	}
}
