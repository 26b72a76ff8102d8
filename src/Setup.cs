/*
 * Slides the settings panel in with its tween, slides it back out from either close handler, or
 * quits the app.
 */
using UnityEngine;

public class Setup : MonoBehaviour 
{
	public TweenPosition pos;
	public void OnGoSetUp()
	{
		pos.PlayForward();
	}
	public void InSetUp()
	{
		pos.PlayReverse();
	}
	public void OnGameOver()
	{
		Application.Quit();
	}
	public void OkGameSettings()
	{
		pos.PlayReverse();
	}
}
