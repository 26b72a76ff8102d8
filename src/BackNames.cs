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
    /// Rejects a name when it contains any banned word in the word list. Saves the name
    /// and opens the reward or offline panel when the name is accepted.
    /// </summary>
    public void OnBack()
    {
        string newName = input.value;
        int size = txt.GetSize();
        // Column 1 of every row after the header is read. An empty input is always rejected.
        for (int i = 1; i < size; i++)
        {
            string bannedWord = txt.GetDataByRowAndCol(i, 1);
            bool rejected = newName == "" || newName.Contains(bannedWord);
            if (rejected == true)
            {
                feifa.transform.localScale = new Vector3(1, 1, 1);
                return;
            }
        }
        Player.GetInstance().SavePlayerName(newName);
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
