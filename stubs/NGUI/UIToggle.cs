// Replacement for NGUI: UIToggle (its checked value, and onChange called each time the value is set).
using UnityEngine;

public class UIToggle : MonoBehaviour {
	bool mValue;
	public System.Action onChange;

	public bool value {
		get { return mValue; }
		set {
			mValue = value;
			if (onChange != null) onChange();
		}
	}
}
