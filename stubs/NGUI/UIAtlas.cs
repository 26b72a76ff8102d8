// Replacement for NGUI: UIAtlas and UISpriteData (the list of sprite names only).
using System.Collections.Generic;

public class UIAtlas {
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	// A blank atlas holding one sprite, for sprites whose atlas the scene would have set.
	public static UIAtlas Placeholder () {
		UIAtlas atlas = new UIAtlas();
		atlas.spriteList.Add(new UISpriteData { name = "blank" });
		return atlas;
	}
}

public class UISpriteData {
	public string name;
}
