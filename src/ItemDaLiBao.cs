/*
 * Handles the gift pack panel. With the player's IsCharge flag set, buying only asks the current
 * Android activity to place order "007" and leaves the panel and time scale as they are. Otherwise
 * ten each of items 1 and 2 are granted at once, the labels show the new _Missile and _Nitrogen
 * counts and the panel closes.
 */
using UnityEngine;

public class ItemDaLiBao : MonoBehaviour
{

    public UIPanel panel;   
    public UILabel danqi;
    public UILabel daodan;
    

    public void BuyLibao()
    {
        Player player = Player.GetInstance();
        if (player.IsCharge)
        {
            using (AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obc = cls.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obc.Call("order", "007");
                }
            }
        }
        else
        {
            // Outside the PlayerChallenge scene the in-scene socket and No2 counters are raised by
            // 10 as well.
            if (Application.loadedLevelName != "PlayerChallenge")
            {
                GameObject.FindObjectOfType<SocketUI>().AddSocket(10);
                GameObject.FindObjectOfType<No2UI>().AddNo2(10);
            }
            player.SetItemNum(1, 10);
            player.SetItemNum(2, 10);
            daodan.text = player._Missile.ToString();
            danqi.text = player._Nitrogen.ToString();
            panel.transform.localPosition = new Vector3(0, -6000, 0);
            // Resumes normal time, as DaliBaoClose also does, so play continues whichever way the
            // panel is dismissed.
            Time.timeScale = 1.0f;
        }
    }

    public void DaliBaoClose()
    {
        panel.transform.localPosition = new Vector3(0, -6000, 0);
        Time.timeScale = 1.0f;
    }
}
