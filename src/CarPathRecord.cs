/*
 * Adds up the distance its object travels, frame by frame, from where it stood at Start;
 * RaceCount.Counter compares these totals to rank the cars.
 */
using UnityEngine;

//记录车跑过的路程
public class CarPathRecord : MonoBehaviour {

	public float _distance;
	private Vector3 _lastPos;

	private void Start()
	{
		_lastPos = transform.position;
	}

	private void Update()
	{
		_distance += Vector3.Distance(_lastPos, transform.position);
		_lastPos = transform.position;
	}
}
