using UnityEngine;

//电脑车放氮气
public class AI_No2 : MonoBehaviour {
}
