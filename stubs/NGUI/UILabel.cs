// Replacement for NGUI: UILabel (its text only).
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}
