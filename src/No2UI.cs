/*
 * Keeps a running nitro count and shows it on the wired label after each change; a negative amount
 * lowers it.
 */
using UnityEngine;

//比赛中的氮气数
public class No2UI : MonoBehaviour {

	public UILabel label;
	private int _count;

	public void AddNo2(int num_)
	{
		_count += num_;
		label.text = _count.ToString();
	}
}
