using UnityEngine;

//挑战对手放氮气
public class PlayerAI_No2 : MonoBehaviour {
}
