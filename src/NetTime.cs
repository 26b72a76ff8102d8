using UnityEngine;
using System.Collections;

public class NetTime : MonoBehaviour
{
    enum Area
    {
        Beijin,
    }
    Area _curArea;
    WWW _www;
    string _beiJingTimeURL;

    private int _month;
    private int _day;

    void Start ()
    {
        _beiJingTimeURL = "http://www.beijing-time.org/time15.asp";
    }

	void SplitString(WWW www_)
	{
		switch (_curArea) {
		case Area.Beijin:
            SplitStringByBeiJingTime(www_);
			break;
		default:
			break;
		}
	}

	void SplitStringByBeiJingTime(WWW www_)
    {
        string[] values = www_.text.Split(';');
        // The response is read as semicolon-separated key=value pairs. The third pair gives the
        // month and the fourth gives the day. A failed request or a shorter or unreadable answer
        // leaves both at zero.
        int month, day;
        if (values.Length > 3 && int.TryParse(values[2].Substring(values[2].IndexOf('=') + 1), out month)
            && int.TryParse(values[3].Substring(values[3].IndexOf('=') + 1), out day))
        {
            _month = month;
            _day = day;
        }
    }


    public void GetBeiJingTime()
    {
        _curArea = Area.Beijin;
        // Zero means no result yet, so callers can poll GetMonth and GetDay until they become
        // nonzero.
        _month = 0;
        _day = 0;
        StartCoroutine(StartGetTime(_beiJingTimeURL));
    }
	public int GetMonth()
	{
        return _month;
	}

    public int GetDay()
    {
        return _day;
    }

	IEnumerator StartGetTime(string url)
	{
		_www = new WWW (url);
		while (!_www.isDone) 
		{
			// Yielding the request resumes only after the download ends, so parsing sees the full
			// text.
			yield return _www;
            SplitString(_www);
        }
	}

}
