/*
 * Runs a ten-draw lottery for 50000 gold. TenEven charges the gold, clears the per-run totals and
 * rolls ten numbers; SetItemNum adds each roll to running totals of gold, two item counts and up
 * to two cars. UpDataUI then credits the totals to the player and fills the result labels, and the
 * result panel moves on screen half a second later. close moves the panel away and refreshes the
 * gold label.
 */
using UnityEngine;

public class ShiLianChou : MonoBehaviour {

    public UILabel gold_num;
    public UILabel label_daodan;
    public UILabel label_danqi;
    public UISprite this_shilian;
    public UISprite sprite_car1;
    public UISprite sprite_car2;
    public UISprite NoCar;
    public UILabel player_gold;
    public UIPanel Buy_gold;

  
    /// <summary>
    /// Per-run totals, valid only between the reset in TenEven and UpDataUI; Car1 and Car2 are 0 or
    /// 1 and mark whether each car slot is filled.
    /// </summary>
    private int gold = 0;
    private int danqi_num = 0;
    private int daodan_num = 0;
    private int Car1 = 0, Car2 = 0;

    public void TenEven()
    {
        Player player = Player.GetInstance();
        // When UseGold returns false nothing is rolled and only the gold purchase panel opens.
        bool if_rmb = player.UseGold(50000);
        if (if_rmb)
        {
            // Set after the charge but before UpDataUI adds the winnings, so the label lags until
            // close refreshes it.
            player_gold.text = player._gold.ToString();
            gold = 0;
            danqi_num = 0;
            daodan_num = 0;
            Car1 = 0;
            Car2 = 0;
            int ramd = 0;
            for (int i = 0; i < 10; i++)
            {
                // The integer Random.Range excludes 1200, so rolls run from 1 to 1199.
                ramd = Random.Range(1, 1200);
                SetItemNum(ramd);
            }
            UpDataUI();
            // XianshiThis is invoked by its name string; renaming it would stop the panel from
            // appearing without a compile error.
            Invoke("XianshiThis", 0.5f);
        }
        else
        {
            Buy_gold.transform.localPosition = new Vector3(0, 0, 0);
        }
    }
    public void close()
    {
        // Moves the panel off screen rather than disabling it, and rereads gold, which by now
        // includes the winnings.
        this_shilian.transform.localPosition = new Vector3(0, 4000, 0);
        Player player = Player.GetInstance();
        player_gold.text = player._gold.ToString();
    }
    void XianshiThis()
    {
        this_shilian.transform.localPosition = new Vector3(0, 00, 0);
    }

    //---------------更新UI数据
    void UpDataUI()
    {
        // Credits the accumulated gold and writes both item counts to the player, item 1 from
        // daodan_num and item 2 from danqi_num, then sets the car sprites. Car2 is only ever set
        // after Car1, so Car1 being 0 means no car was won; sprite_car2 is not touched in that
        // branch.
        Player player = Player.GetInstance();
        player.AddGold(gold);
        gold_num.text = gold.ToString();
        label_daodan.text = daodan_num.ToString();
        label_danqi.text = danqi_num.ToString();
        player.SetItemNum(1, daodan_num);
        player.SetItemNum(2, danqi_num);
        if (Car1 == 0)
        {
            sprite_car1.transform.localScale = new Vector3(0, 0, 0);
            NoCar.transform.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            sprite_car1.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            NoCar.transform.localScale = new Vector3(0, 0, 0);
            if (Car2 == 0)
            {
                sprite_car2.transform.localScale = new Vector3(0, 0, 0);
            }
            else
            {
                sprite_car2.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            }
        }
    }

    /// <summary>
    /// Adds one roll's prize to the running totals. Rolls 1 to 10 are five cars of two values each,
    /// placed in the first free slot. Rolls 11 to 105 add one danqi and 106 to 200 add one daodan;
    /// higher rolls add gold.
    /// </summary>
    void SetItemNum(int rund)
    {
        Player player = Player.GetInstance();
        if (rund <= 2)
        {
            if (Car1 == 0)
            {
                Car1 = 1;
                sprite_car1.spriteName = "luck_3";
                NoCar.transform.localScale = new Vector3(0, 0, 0);
                // The car is unlocked on the player here, at once, not in UpDataUI. Rolling the
                // same car twice fills both slots with one sprite and calls SetCarBool twice with
                // one ID.
                player.SetCarBool(1004);
            }
            else
            {
                if (Car2 == 0)
                {
                    Car2 = 1;
                    sprite_car2.spriteName = "luck_3";
                    NoCar.transform.localScale = new Vector3(0, 0, 0);
                    player.SetCarBool(1004);
                }
                else
                {
                    // With both slots full, another car roll is re-scored as 999, which lands in
                    // the last band and adds 500 gold instead.
                    SetItemNum(999);
                }

            }
        }
        else if (rund > 2 && rund <= 4)
        {
            if (Car1 == 0)
            {
                Car1 = 1;
                sprite_car1.spriteName = "luck_4";
                NoCar.transform.localScale = new Vector3(0, 0, 0);
                player.SetCarBool(1003);
            }
            else
            {
                if (Car2 == 0)
                {
                    Car2 = 1;
                    sprite_car2.spriteName = "luck_4";
                    NoCar.transform.localScale = new Vector3(0, 0, 0);
                    player.SetCarBool(1003);
                }
                else
                {
                    SetItemNum(999);
                }

            }
        }
        else if (rund > 4 && rund <= 6)
        {
            if (Car1 == 0)
            {
                Car1 = 1;
                sprite_car1.spriteName = "luck_8";
                NoCar.transform.localScale = new Vector3(0, 0, 0);
                player.SetCarBool(1002);
            }
            else
            {
                if (Car2 == 0)
                {
                    Car2 = 1;
                    sprite_car2.spriteName = "luck_8";
                    NoCar.transform.localScale = new Vector3(0, 0, 0);
                    player.SetCarBool(1002);
                }
                else
                {
                    SetItemNum(999);
                }

            }
        }
        else if (rund > 6 && rund <= 8)
        {
            if (Car1 == 0)
            {
                Car1 = 1;
                sprite_car1.spriteName = "luck_1";
                NoCar.transform.localScale = new Vector3(0, 0, 0);
                player.SetCarBool(1006);
            }
            else
            {
                if (Car2 == 0)
                {
                    Car2 = 1;
                    sprite_car2.spriteName = "luck_1";
                    NoCar.transform.localScale = new Vector3(0, 0, 0);
                    player.SetCarBool(1006);
                }
                else
                {
                    SetItemNum(999);
                }

            }
        }
        else if (rund > 8 && rund <= 10)
        {
            if (Car1 == 0)
            {
                Car1 = 1;
                sprite_car1.spriteName = "luck_2";
                NoCar.transform.localScale = new Vector3(0, 0, 0);
                player.SetCarBool(1005);
            }
            else
            {
                if (Car2 == 0)
                {
                    Car2 = 1;
                    sprite_car2.spriteName = "luck_2";
                    NoCar.transform.localScale = new Vector3(0, 0, 0);
                    player.SetCarBool(1005);
                }
                else
                {
                    SetItemNum(999);
                }

            }
        }
        else if (rund > 10 && rund <= 105)
        {
            danqi_num++;
        }
        else if (rund > 105 && rund <= 200)
        {
            daodan_num++;
        }
        else if (rund > 200 && rund <= 300)
        {
            // Gold bands: 201 to 300 gives 8888, 301 to 450 gives 6666, 451 to 650 gives 3000, 651
            // to 850 gives 1000 and 851 to 1199 gives 500, so ten rolls add at most 88880.
            gold = gold + 8888;
        }
        else if (rund > 300 && rund <= 450)
        {
            gold = gold + 6666;
        }
        else if (rund > 450 && rund <= 650)
        {
            gold = gold + 3000;
        }
        else if (rund > 650 && rund <= 850)
        {
            gold = gold + 1000;
        }
        else if (rund > 850 && rund <= 1200)
        {
            gold = gold + 500;
        }



    }
}
