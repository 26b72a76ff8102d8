// Replacement for NGUI: UIPanel (view size, clipping, cached transform / game object).
using UnityEngine;

public class UIPanel : MonoBehaviour {
	public enum Clipping { None, AlphaClip, SoftClip, ConstrainButDontClip }

	public Clipping clipping = Clipping.None;
	// Width and height of the clip region, used when clipped (NGUI's baseClipRegion size).
	public Vector2 clipSize = new Vector2(300f, 200f);

	public Transform cachedTransform { get { return transform; } }
	public GameObject cachedGameObject { get { return gameObject; } }

	public Vector2 GetViewSize () {
		if (clipping != Clipping.None) return clipSize;
		return new Vector2(Screen.width, Screen.height);
	}
}
