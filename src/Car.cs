using UnityEngine;

//车的属性
public class Car : MonoBehaviour {

	public float _maxSpeed;			//最大速度
	public float _acceleration;		//加速度
	public float _no2Time;			//氮气时间
	public float _missleTime;		//导弹时间
	public string _driverName;		//车手名
	public string _carName;			//车名
}
