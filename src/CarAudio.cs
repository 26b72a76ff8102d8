/*
 * Stops the engine sound (the AudioSource on the same car) and does nothing when the car has none.
 */
using UnityEngine;

//车的音效
public class CarAudio : MonoBehaviour {

	public void StopEngine()
	{
		AudioSource engine = GetComponent<AudioSource>();
		if (engine)
			engine.Stop();
	}
}
