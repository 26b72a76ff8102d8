// Replacement for NGUI: UISlider (its value, kept within 0..1).
using UnityEngine;

public class UISlider : MonoBehaviour {
	float mValue = 1f;

	public float value {
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}
