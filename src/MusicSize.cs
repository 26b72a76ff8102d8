/*
 * Binds the music volume slider and the music on/off toggle to the player's audio. The slider is
 * scaled by two, so slider 0.8 means volume 0.4 and the full slider gives 0.5. The toggle starts
 * or stops the music and enables or disables the listener along with it.
 */
using UnityEngine;

public class MusicSize : MonoBehaviour {

    public UISlider sir;
    public UIToggle tog;

    protected bool _startCallbackSkipped = false;

	void Start () {
        sir.value = Player.GetInstance()._Music.volume * 2.0f;
        tog.value = Player.GetInstance().StopMusic;
	}
	
    public void OnSliderCallback()
    {
        Player.GetInstance()._Music.volume = sir.value / 2.0f;
        print("OnSliderCallback  .........");
    }
    public void OnToggleCallback()
    {
        // Ignores the first invocation, so only later toggle changes start or stop the music.
        if (!_startCallbackSkipped)
        {
            _startCallbackSkipped = true;
            return;
        }
        if (tog.value)
        {
            Player.GetInstance()._Music.Play();
            Player.GetInstance().StopMusic = true;
            Player.GetInstance()._Listener.enabled = true;
        }
        else
        {
            Player.GetInstance()._Music.Stop();
            Player.GetInstance().StopMusic = false;

            Player.GetInstance()._Listener.enabled = false;
        }
        print("OnToggleCallback  .........");
    }

}
