// Replacement for NGUI: SpringPanel (springs its object's local position to a target, frame by frame).
using UnityEngine;

public class SpringPanel : MonoBehaviour {
	public Vector3 target;
	public float strength = 10f;

	public static SpringPanel Begin (GameObject go, Vector3 pos, float strength) {
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update () {
		// Exponential approach: the remaining distance shrinks by e^(-strength * dt) each frame.
		float keep = (float)System.Math.Exp(-strength * Time.deltaTime);
		Vector3 after = target + (transform.localPosition - target) * keep;
		if ((after - target).magnitude < 0.1f) {
			after = target;
			enabled = false;
		}
		transform.localPosition = after;
	}
}
