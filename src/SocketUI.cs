/*
 * Keeps a running missile count and shows it on the wired label after each change; a negative
 * amount lowers it.
 */
using UnityEngine;

//比赛中的导弹数
public class SocketUI : MonoBehaviour {

	public UILabel label;
	private int _count;

	public void AddSocket(int num_)
	{
		_count += num_;
		label.text = _count.ToString();
	}
}
