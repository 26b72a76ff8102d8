/*
 * Logs the trimmed text of an input field and its length.
 */
using UnityEngine;

public class Shuru : MonoBehaviour {


	public UIInput input;
	public void OnName()
	{
		string name=input.value.Trim();
		print ("name size  = " + name.Length);
		print ("name = " + name);
	}
}
