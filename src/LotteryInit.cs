/*
 * Fills the lottery page with the player's name and gold when it opens. It then either resets the
 * free draws to 3 for a new month or day, or shows the stored remaining count and, at zero, shows
 * Button_mianfei.
 */
using UnityEngine;

public class LotteryInit : MonoBehaviour {

    public UILabel name;
    public UILabel gold;
    public UILabel mianfei_num;
    public UISprite Button_mianfei;





    void Start()
    {
        Player player = Player.GetInstance();
        player.LotteryFanPai = true;
        player.LotteryFanPai = true;
        name.text = player.player_name;
        gold.text = player._gold.ToString();
        // Month is checked before day, so a matching day number in a different month still resets;
        // stored day 5 of month 3 against day 5 of month 4 takes this branch.
        if (player.Lottery_yue != player.Getyue)//当前为新的一月
        {
            player.SetLotteryNum(3);
            mianfei_num.text = player.Lottery_num.ToString();
        }
        else
        {
            
            if (player.Lottery_tian != player.GetTian)//当前为新的一天
            {
                player.SetLotteryNum(3);
                mianfei_num.text = player.Lottery_num.ToString();
            }
            else
            {
                mianfei_num.text = player.Lottery_num.ToString();
                if (player.Lottery_num == 0)
                {
                    Button_mianfei.transform.localScale = new Vector3(1, 1, 1);
                }
            }
        }

    }
}
