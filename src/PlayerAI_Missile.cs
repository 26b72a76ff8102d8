using UnityEngine;

//挑战对手放导弹
public class PlayerAI_Missile : MonoBehaviour {
}
