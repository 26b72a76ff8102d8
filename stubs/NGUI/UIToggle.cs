// Replacement for NGUI: UIToggle (its checked value only).
using UnityEngine;

public class UIToggle : MonoBehaviour {
	public bool value;
}
