// Replacement for NGUI: UISlider (its value, kept within 0..1, and onChange called each time the value is set).
using UnityEngine;

public class UISlider : MonoBehaviour {
	float mValue = 1f;
	public System.Action onChange;

	public float value {
		get { return mValue; }
		set {
			mValue = Mathf.Clamp01(value);
			if (onChange != null) onChange();
		}
	}
}
