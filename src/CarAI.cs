using UnityEngine;

//电脑驾驶
public class CarAI : MonoBehaviour {
}
