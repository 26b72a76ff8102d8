using UnityEngine;

//车的特效
public class CarEffects : MonoBehaviour {
}
