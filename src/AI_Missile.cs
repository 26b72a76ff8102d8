using UnityEngine;

//电脑车放导弹
public class AI_Missile : MonoBehaviour {
}
