// Replacement for NGUI: UISprite (sprite name and atlas; a blank one-sprite atlas unless one is set).
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName = "";
	public UIAtlas atlas = UIAtlas.Placeholder();
}
