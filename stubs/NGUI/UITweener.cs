// Replacement for NGUI: UITweener (plays a 0..1 factor over the duration in game time, forward or back).
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public float duration = 1f;

	float mFactor;
	float mAmountPerDelta;	// factor change per second, signed; 0 until first played

	public void PlayForward () { Play(true); }
	public void PlayReverse () { Play(false); }

	void Play (bool forward) {
		float amount = duration > 0f ? 1f / duration : 1000f;
		mAmountPerDelta = forward ? amount : -amount;
		enabled = true;
		OnUpdate(mFactor);
	}

	protected void Update () {
		// Never played: stays still, like a tween left disabled in the scene.
		if (mAmountPerDelta == 0f) { enabled = false; return; }
		mFactor = Mathf.Clamp01(mFactor + mAmountPerDelta * Time.deltaTime);
		OnUpdate(mFactor);
		if ((mAmountPerDelta > 0f && mFactor >= 1f) || (mAmountPerDelta < 0f && mFactor <= 0f)) enabled = false;
	}

	protected abstract void OnUpdate (float factor);
}
