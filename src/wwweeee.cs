/*
 * On start, sets up a one-second scale tween that stretches x from 0 to 0.5 while y and z stay 1,
 * then plays it forward.
 */
using UnityEngine;

public class wwweeee : MonoBehaviour {

    public TweenScale _scale;
    void Start()
    {
        _scale.from = new Vector3(0.0f, 1.0f, 1.0f);
        _scale.to = new Vector3(0.5f, 1.0f, 1.0f);
        _scale.duration = 1.0f;

        _scale.PlayForward();
    }

    void Zhendong()
    {
        
    }
}
