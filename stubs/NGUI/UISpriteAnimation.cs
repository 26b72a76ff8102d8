// Replacement for NGUI: UISpriteAnimation (steps its UISprite through the atlas's sprites in game time).
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour {
	public int framesPerSecond = 30;
	public bool loop = true;

	UISprite mSprite;
	List<string> mSpriteNames = new List<string>();
	float mDelta;
	int mIndex;
	bool mActive = true;

	void Awake () {
		// NGUI requires a UISprite beside the animation (RequireComponent adds one when missing).
		mSprite = GetComponent<UISprite>();
		if (mSprite == null) mSprite = gameObject.AddComponent<UISprite>();
	}

	void Start () {
		foreach (UISpriteData sprite in mSprite.atlas.spriteList) mSpriteNames.Add(sprite.name);
		mSpriteNames.Sort();
	}

	void Update () {
		if (!mActive || mSpriteNames.Count < 2 || framesPerSecond <= 0) return;
		mDelta += Time.deltaTime;
		float rate = 1f / framesPerSecond;
		if (rate < mDelta) {
			mDelta -= rate;
			if (++mIndex >= mSpriteNames.Count) {
				mIndex = 0;
				mActive = loop;
			}
			if (mActive) mSprite.spriteName = mSpriteNames[mIndex];
		}
	}
}
