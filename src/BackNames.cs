using UnityEngine;

public class BackNames : MonoBehaviour {

    public UIPanel panel;
    public UIInput input;
    public UILabel playername;
    public NetState net_wangluo;
    public NetTime net_time;

    public UIPanel meiwang;
    public UIPanel jiangli;

    public LoadTxt txt;
    public UISprite feifa;
  

    /// <summary>
    /// Rejects a name when any banned word in the word list contains the input text. Saves the name
    /// and opens the reward or offline panel when the name is accepted.
    /// </summary>
    public void OnBack()
    {
        string str = input.value;
        int size = txt.GetSize();
        // Rows 1 to 2403 of column 1 are read, and the size value above is not used. An empty
        // input is contained in every string, so it is always rejected.
        for (int i = 1; i < 2404; i++)
        {
            string s = txt.GetDataByRowAndCol(i, 1);
            bool wanning = s.Contains(str);
            if (wanning == true)
            {
                feifa.transform.localScale = new Vector3(1, 1, 1);
                return;
            }
        }
        Player.GetInstance().SavePlayerName(str);
        playername.text = Player.GetInstance().player_name;
        panel.transform.localPosition = new Vector3(0, -6000, 0);
        NetWorkState state = net_wangluo.GetState();
        // Without a network the offline notice is shown in place of the reward panel.
        if (state == NetWorkState.UnReachable)
        {
            meiwang.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            jiangli.transform.localPosition = new Vector3(0, 0, 0);
        }
    }
}
