/*
 * Shows the race on its wired labels. These hold the place and a running gold total. A result
 * screen takes nine values, which ShowWin and ShowLose write before bringing the win or lose panel
 * on screen.
 */
using UnityEngine;

//比赛界面：名次、金币和结算面板
public class RaceUI : MonoBehaviour {

	public UILabel _noLabel;			//名次
	public UILabel _raceGoldLabel;		//比赛中吃到的金币

	//结算面板
	public UILabel _timeLabel;
	public UILabel _missileLabel;
	public UILabel _no2Label;
	public UILabel _driftLabel;
	public UILabel _barricadeLabel;
	public UILabel _goldLabel;
	public UILabel _gold1Label;
	public UILabel _gold2Label;
	public UILabel _starLabel;
	public UIPanel _winPanel;
	public UIPanel _losePanel;

	/// <summary>
	/// The race's gold adds up from zero for each RaceUI object.
	/// </summary>
	private int _gold;

	public void ShowWin(float completeTime, int missiles, int no2, float drift, int barricades, int gold, int gold1, int gold2, int stars)
	{
		ShowResult(completeTime, missiles, no2, drift, barricades, gold, gold1, gold2, stars);
		// Panels wait off screen, and moving one to the origin shows it.
		_winPanel.transform.localPosition = Vector3.zero;
	}

	public void ShowLose(float completeTime, int missiles, int no2, float drift, int barricades, int gold, int gold1, int gold2, int stars)
	{
		ShowResult(completeTime, missiles, no2, drift, barricades, gold, gold1, gold2, stars);
		_losePanel.transform.localPosition = Vector3.zero;
	}

	private void ShowResult(float completeTime, int missiles, int no2, float drift, int barricades, int gold, int gold1, int gold2, int stars)
	{
		// Shows one decimal in the current culture, so 12.34 seconds shows as 12.3.
		_timeLabel.text = completeTime.ToString("0.0");
		_missileLabel.text = missiles.ToString();
		_no2Label.text = no2.ToString();
		_driftLabel.text = drift.ToString("0.0");
		_barricadeLabel.text = barricades.ToString();
		_goldLabel.text = gold.ToString();
		_gold1Label.text = gold1.ToString();
		_gold2Label.text = gold2.ToString();
		_starLabel.text = stars.ToString();
	}

	public void ShowNo(int no_)
	{
		_noLabel.text = no_.ToString();
	}

	public void AddGold(int num_)
	{
		_gold += num_;
		_raceGoldLabel.text = _gold.ToString();
	}
}
