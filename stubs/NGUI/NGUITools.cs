// Replacement for NGUI: NGUITools (FindInParents only).
using UnityEngine;

public static class NGUITools {
	// The component on the object itself or on its nearest parent that has one.
	public static T FindInParents<T> (GameObject go) where T : Component {
		if (go == null) return null;
		T comp = go.GetComponent<T>();
		Transform t = go.transform.parent;
		while (t != null && comp == null) {
			comp = t.gameObject.GetComponent<T>();
			t = t.parent;
		}
		return comp;
	}
}
