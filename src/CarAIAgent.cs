/*
 * Marks where a rival car stands and which Cars/ prefab and speed figures it gets; Host sets all
 * three when it lays TrackManager.
 */
using UnityEngine;

//电脑车的出生点和属性
public class CarAIAgent : MonoBehaviour {

	public int _carID;				//Cars/下的车
	public float _maxSpeed;
	public float _acceleration;
}
