// Replacement for NGUI: UIScrollView (its movement and the axes it allows).
using UnityEngine;

public class UIScrollView : MonoBehaviour {
	public enum Movement { Horizontal, Vertical, Unrestricted }

	public Movement movement = Movement.Horizontal;

	public bool canMoveHorizontally {
		get { return movement != Movement.Vertical; }
	}

	public bool canMoveVertically {
		get { return movement != Movement.Horizontal; }
	}
}
