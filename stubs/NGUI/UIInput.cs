// Replacement for NGUI: UIInput (the typed value only).
using UnityEngine;

public class UIInput : MonoBehaviour {
	public string value = "";
}
