/*
 * Survives scene loads, requests network time, and copies its month and day into Player, polling
 * every half second while both still read zero.
 */
using UnityEngine;

public class TestAudio : MonoBehaviour {
	public NetState net_wangluo;
	public NetTime net_time;
	void Start(){
		DontDestroyOnLoad (gameObject);

		net_time.GetBeiJingTime ();

		int yue = net_time.GetMonth ();
		int tian = net_time.GetDay ();
		if (yue == 0 && tian == 0) {
			Invoke ("SetTime", 0.5f);
		} else {
			Player.GetInstance ().Getyue = yue;
			Player.GetInstance ().GetTian = tian;
		}
	}

	void SetTime(){
		// Unity's bool test also fails for an unassigned or destroyed NetTime; then it just
		// retries later.
		if (net_time) {
			int yue = net_time.GetMonth ();
			int tian = net_time.GetDay ();
			if (yue == 0 && tian == 0) {
				Invoke ("SetTime", 0.5f);
			} else {
				Player.GetInstance ().Getyue = yue ;
				Player.GetInstance ().GetTian = tian ;
			}
		} else {
			Invoke ("SetTime", 0.5f);
		}
	}
}
