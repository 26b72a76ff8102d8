using UnityEngine;

/// <summary>
/// Runs in the editor too, so the queue change shows without entering play mode.
/// </summary>
[ExecuteInEditMode]
public class ControlParticle : MonoBehaviour 
{
	public bool runOnlyOnce = false;
	public int renderQueue = 30000;
	// Use this for initialization
	void Start () 
	{
		// Applies the queue before the first frame.
		Update();	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( renderer != null && renderer.sharedMaterial != null )
		renderer.sharedMaterial.renderQueue = renderQueue;
		// Disables itself only in play mode, so the editor keeps re-applying the value.
		if( runOnlyOnce && Application.isPlaying )
		enabled = false;
	}
}
