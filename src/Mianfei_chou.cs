/*
 * Runs single lottery draws, either paid at 5000 gold or free within the player's free-draw count.
 * Both paths only run while the player's LotteryChouJiang flag is set, and both clear it. A draw
 * rolls five numbers, maps each one to a prize sprite and ID through the same weighted bands,
 * stores them on the player and puts the sprites on the result slots. A chain of delayed calls
 * then plays the flip animations: Atcion1, then Atcion2 one second later, then DeleteDate 0.9
 * seconds after that. DeleteDate finally shows the results and removes the animation components.
 */
using UnityEngine;

public class Mianfei_chou : MonoBehaviour
{
    /// <summary>
    /// sprite and sprite2 carry the two animation stages: Atcion1 animates sprite, Atcion2 switches
    /// to sprite2, and DeleteDate resets both to their atlas's first sprite.
    /// </summary>
    public GameObject sprite;
    public GameObject sprite2;
    /// <summary>
    /// Object1 to Object5 get animations only in AtcionInit; DeleteDate resets their sprite either
    /// way.
    /// </summary>
    public GameObject Object1;
    public GameObject Object2;
    public GameObject Object3;
    public GameObject Object4;
    public GameObject Object5;
    public UISprite sp1;
    public UISprite sp2;
    public UISprite sp3;
    public UISprite sp4;
    public UISprite sp5;
    public UISprite xl1;
    public UISprite xl2;
    public UISprite zhanshi1;
    public UISprite zhanshi2;
    public UISprite zhanshi3;
    public UISprite zhanshi4;
    public UISprite zhanshi5;
    public UISprite xia1;
    public UISprite xia2;
    public UISprite xia3;
    public UISprite xia4;
    public UISprite xia5;
    public UISprite huode1;
    public UISprite huode2;
    public UISprite huode3;
    public UISprite huode4;
    public UISprite huode5;
    /// <summary>
    /// biaozhi1 to biaozhi5 receive the rolled prize sprite names, one per draw slot.
    /// </summary>
    public UISprite biaozhi1;
    public UISprite biaozhi2;
    public UISprite biaozhi3;
    public UISprite biaozhi4;
    public UISprite biaozhi5;

    public UILabel gold;
    /// <summary>
    /// Panel brought on screen when the paid draw cannot be afforded.
    /// </summary>
    public UIPanel panel;
    public UILabel mianfei_num;
    public UISprite Button_mianfei;




    /// <summary>
    /// Paid draw. Gold is charged through UseGold before anything is rolled; when it returns false
    /// no lottery state changes and only the gold purchase panel opens.
    /// </summary>
    public void OnRMB()
    {
        Player player = Player.GetInstance();
        // While this flag is false, presses are ignored and nothing is charged.
        if (!player.LotteryChouJiang)
        {
            return;
        }
        bool if_rmb = player.UseGold(5000);
        if (if_rmb)
        {
            player.LotteryChouJiang = false;
            gold.text = player._gold.ToString();

            // Hides the result markers before new results are assigned; nothing in this class
            // shows them again.
            huode1.transform.localScale = new Vector3(0, 0, 0);
            huode2.transform.localScale = new Vector3(0, 0, 0);
            huode3.transform.localScale = new Vector3(0, 0, 0);
            huode4.transform.localScale = new Vector3(0, 0, 0);
            huode5.transform.localScale = new Vector3(0, 0, 0);
            string itemSprite = null;
            //生成随机数
            int item1 = Random.Range(1, 1200);
            itemSprite = ItemSpriteNames(item1);
            // The ID and the name come from the same roll, so they describe the same prize only as
            // long as both mapping methods keep identical bands.
            player.Lottery_ID1 = ItemID(item1);
            player.Lottery_name1 = itemSprite;
            biaozhi1.spriteName = itemSprite;

            int item2 = Random.Range(1, 1200);
            itemSprite = ItemSpriteNames(item2);
            player.Lottery_ID2 = ItemID(item2);
            player.Lottery_name2 = itemSprite;
            biaozhi2.spriteName = itemSprite;

            int item3 = Random.Range(1, 1200);
            itemSprite = ItemSpriteNames(item3);
            player.Lottery_ID3 = ItemID(item3);
            player.Lottery_name3 = itemSprite;
            biaozhi3.spriteName = itemSprite;

            int item4 = Random.Range(1, 1200);
            itemSprite = ItemSpriteNames(item4);
            player.Lottery_ID4 = ItemID(item4);
            player.Lottery_name4 = itemSprite;
            biaozhi4.spriteName = itemSprite;

            int item5 = Random.Range(1, 1200);
            itemSprite = ItemSpriteNames(item5);
            player.Lottery_ID5 = ItemID(item5);
            player.Lottery_name5 = itemSprite;
            biaozhi5.spriteName = itemSprite;
            // Invoke looks the method up by its name string, so renaming Atcion1 breaks the
            // animation chain without a compile error. The paid draw waits 2 seconds here.
            Invoke("Atcion1", 2.0f);
        }
        else//如果没有足够的金币 就打开购买金币界面
        {
            panel.transform.localPosition = new Vector3(0, 0, 0);
        }

    }

    /// <summary>
    /// Free draw. SetLotteryMainfei decides whether a free draw may happen; when it returns false
    /// the method returns with nothing changed.
    /// </summary>
    public void OnMianfei()
    {
        Player player = Player.GetInstance();
        if (!player.LotteryChouJiang)
        {
            return;
        }
        bool if_lottery = player.SetLotteryMainfei();
        if (if_lottery)//是否新的一天
        {
            // Records the current month and day through SetLotteryTime once the free draw is
            // granted.
            Player.GetInstance().SetLotteryTime(player.Getyue, player.GetTian);
            player.LotteryChouJiang = false;
            mianfei_num.text = player.Lottery_num.ToString();
            // At zero remaining draws Button_mianfei is shown, the same state LotteryInit sets
            // when the page opens with none left.
            if (player.Lottery_num == 0)
            {
                Button_mianfei.transform.localScale = new Vector3(1, 1, 1);
            }
            huode1.transform.localScale = new Vector3(0, 0, 0);
            huode2.transform.localScale = new Vector3(0, 0, 0);
            huode3.transform.localScale = new Vector3(0, 0, 0);
            huode4.transform.localScale = new Vector3(0, 0, 0);
            huode5.transform.localScale = new Vector3(0, 0, 0);

            string itemSprite = null;
            //生成随机数
            int item1 = Random.Range(1, 1200);
            itemSprite = ItemSpriteNames(item1);
            player.Lottery_ID1 = ItemID(item1);
            player.Lottery_name1 = itemSprite;
            biaozhi1.spriteName = itemSprite;

            int item2 = Random.Range(1, 1200);
            itemSprite = ItemSpriteNames(item2);
            player.Lottery_ID2 = ItemID(item2);
            player.Lottery_name2 = itemSprite;
            biaozhi2.spriteName = itemSprite;

            int item3 = Random.Range(1, 1200);
            itemSprite = ItemSpriteNames(item3);
            player.Lottery_ID3 = ItemID(item3);
            player.Lottery_name3 = itemSprite;
            biaozhi3.spriteName = itemSprite;

            int item4 = Random.Range(1, 1200);
            itemSprite = ItemSpriteNames(item4);
            player.Lottery_ID4 = ItemID(item4);
            player.Lottery_name4 = itemSprite;
            biaozhi4.spriteName = itemSprite;

            int item5 = Random.Range(1, 1200);
            itemSprite = ItemSpriteNames(item5);
            player.Lottery_ID5 = ItemID(item5);
            player.Lottery_name5 = itemSprite;
            biaozhi5.spriteName = itemSprite;
            // Atcion1 runs 3 seconds later here, against 2 seconds for the paid draw.
            Invoke("Atcion1", 3.0f);
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// Alternative start of the animation: shows the xia sprites, adds non-looping animations at 6
    /// frames per second to Object1 to Object5 and enters Atcion1 after half a second. The
    /// components added here are the ones DeleteDate later resets and destroys.
    /// </summary>
    void AtcionInit()
    {
        xia1.transform.localScale = new Vector3(1, 1, 1);
        xia2.transform.localScale = new Vector3(1, 1, 1);
        xia3.transform.localScale = new Vector3(1, 1, 1);
        xia4.transform.localScale = new Vector3(1, 1, 1);
        xia5.transform.localScale = new Vector3(1, 1, 1);

        UISpriteAnimation pos1_animet = Object1.AddComponent<UISpriteAnimation>();
        pos1_animet.loop = false;
        pos1_animet.framesPerSecond = 6;

        UISpriteAnimation pos2_animet = Object2.AddComponent<UISpriteAnimation>();
        pos2_animet.loop = false;
        pos2_animet.framesPerSecond = 6;

        UISpriteAnimation pos3_animet = Object3.AddComponent<UISpriteAnimation>();
        pos3_animet.loop = false;
        pos3_animet.framesPerSecond = 6;

        UISpriteAnimation pos4_animet = Object4.AddComponent<UISpriteAnimation>();
        pos4_animet.loop = false;
        pos4_animet.framesPerSecond = 6;

        UISpriteAnimation pos5_animet = Object5.AddComponent<UISpriteAnimation>();
        pos5_animet.loop = false;
        pos5_animet.framesPerSecond = 6;
        Invoke("Atcion1", 0.5f);
    }

    /// <summary>
    /// First animation stage: hides the xia, zhanshi and sp sprites, shows xl1 and xl2 and adds a
    /// non-looping animation at 10 frames per second to sprite. A new component is added on each
    /// draw, so DeleteDate must destroy it afterwards to keep them from piling up.
    /// </summary>
    void Atcion1()
    {
        xia1.transform.localScale = new Vector3(0, 0, 0);
        xia2.transform.localScale = new Vector3(0, 0, 0);
        xia3.transform.localScale = new Vector3(0, 0, 0);
        xia4.transform.localScale = new Vector3(0, 0, 0);
        xia5.transform.localScale = new Vector3(0, 0, 0);

        zhanshi1.transform.localScale = new Vector3(0, 0, 0);
        zhanshi2.transform.localScale = new Vector3(0, 0, 0);
        zhanshi3.transform.localScale = new Vector3(0, 0, 0);
        zhanshi4.transform.localScale = new Vector3(0, 0, 0);
        zhanshi5.transform.localScale = new Vector3(0, 0, 0);

        sp1.transform.localScale = new Vector3(0, 0, 0);
        sp2.transform.localScale = new Vector3(0, 0, 0);
        sp3.transform.localScale = new Vector3(0, 0, 0);
        sp4.transform.localScale = new Vector3(0, 0, 0);
        sp5.transform.localScale = new Vector3(0, 0, 0);

        xl1.transform.localScale = new Vector3(1, 1, 1);
        xl2.transform.localScale = new Vector3(1, 1, 1);

        UISpriteAnimation anim1 = sprite.AddComponent<UISpriteAnimation>();
        anim1.loop = false;
        anim1.framesPerSecond = 10;
        // Atcion2 follows one second later, again invoked by name.
        Invoke("Atcion2", 1.0f);

    }


    /// <summary>
    /// Second stage: removes the first animation, starts the same kind of animation on sprite2 and
    /// schedules DeleteDate 0.9 seconds on.
    /// </summary>
    void Atcion2()
    {
        Destroy(sprite.GetComponent<UISpriteAnimation>());
        UISpriteAnimation anim2 = sprite2.AddComponent<UISpriteAnimation>();
        anim2.loop = false;
        anim2.framesPerSecond = 10;
        Invoke("DeleteDate", 0.9f);
    }


    /// <summary>
    /// Final stage: hides xl1 and xl2 and shows the sp and zhanshi sprites so the results become
    /// visible. It then returns each animated sprite to the first entry of its atlas's sprite list
    /// and removes every UISpriteAnimation, so the next draw starts from fresh components.
    /// </summary>
    void DeleteDate()
    {
        xl1.transform.localScale = new Vector3(0, 0, 0);
        xl2.transform.localScale = new Vector3(0, 0, 0);

        sp1.transform.localScale = new Vector3(1, 1, 1);
        sp2.transform.localScale = new Vector3(1, 1, 1);
        sp3.transform.localScale = new Vector3(1, 1, 1);
        sp4.transform.localScale = new Vector3(1, 1, 1);
        sp5.transform.localScale = new Vector3(1, 1, 1);

        zhanshi1.transform.localScale = new Vector3(1, 1, 1);
        zhanshi2.transform.localScale = new Vector3(1, 1, 1);
        zhanshi3.transform.localScale = new Vector3(1, 1, 1);
        zhanshi4.transform.localScale = new Vector3(1, 1, 1);
        zhanshi5.transform.localScale = new Vector3(1, 1, 1);

        UISprite jg1 = sprite.GetComponent<UISprite>();
        // Takes the first sprite in the atlas list as the resting frame; an atlas with no sprites
        // would throw here.
        jg1.spriteName = jg1.atlas.spriteList[0].name;

        UISprite jg2 = sprite2.GetComponent<UISprite>();
        jg2.spriteName = jg2.atlas.spriteList[0].name;

        UISprite jg3 = Object1.GetComponent<UISprite>();
        jg3.spriteName = jg3.atlas.spriteList[0].name;

        UISprite jg4 = Object2.GetComponent<UISprite>();
        jg4.spriteName = jg4.atlas.spriteList[0].name;

        UISprite jg5 = Object3.GetComponent<UISprite>();
        jg5.spriteName = jg5.atlas.spriteList[0].name;

        UISprite jg6 = Object4.GetComponent<UISprite>();
        jg6.spriteName = jg6.atlas.spriteList[0].name;

        UISprite jg7 = Object5.GetComponent<UISprite>();
        jg7.spriteName = jg7.atlas.spriteList[0].name;

        Destroy(sprite.GetComponent<UISpriteAnimation>());
        Destroy(sprite2.GetComponent<UISpriteAnimation>());
        Destroy(Object1.GetComponent<UISpriteAnimation>());
        Destroy(Object2.GetComponent<UISpriteAnimation>());
        Destroy(Object3.GetComponent<UISpriteAnimation>());
        Destroy(Object4.GetComponent<UISpriteAnimation>());
        Destroy(Object5.GetComponent<UISpriteAnimation>());
    }

    /// <summary>
    /// Maps a roll to a prize sprite name by cumulative bands: 40 values each for the first five,
    /// then 65, 65, 70, 100, 150, 200 and the rest up to 1200. For example, roll 300 falls in 266
    /// to 330 and gives "luck_6". A roll above 1200 matches no band and returns null.
    /// </summary>
    string ItemSpriteNames(int roll)
    {
        string str = null;
        if (roll <= 40)
        {
            str = "luck_1";
        }
        else if (roll > 40 && roll <= 80)
        {
            str = "luck_2";
        }
        else if (roll > 80 && roll <= 120)
        {
            str = "luck_3";
        }
        else if (roll > 120 && roll <= 160)
        {
            str = "luck_4";
        }
        else if (roll > 160 && roll <= 200)
        {
            // Band five gives luck_8 while band seven gives luck_6, so sprite names do not follow
            // ID order; ItemID must keep the same boundaries to stay paired.
            str = "luck_8";
        }
        else if (roll > 200 && roll <= 265)
        {
            str = "luck_7";
        }
        else if (roll > 265 && roll <= 330)
        {
            str = "luck_6";
        }
        else if (roll > 330 && roll <= 400)
        {
            str = "14";
        }
        else if (roll > 400 && roll <= 500)
        {
            str = "13";
        }
        else if (roll > 500 && roll <= 650)
        {
            str = "12";
        }
        else if (roll > 650 && roll <= 850)
        {
            str = "11";
        }
        else if (roll > 850 && roll <= 1200)
        {
            str = "10";
        }
        return str;
    }

    /// <summary>
    /// Returns the prize ID for the same bands as ItemSpriteNames, numbered 1 to 12 in band order;
    /// roll 300 gives 7, matching "luck_6". A roll above 1200 returns 0.
    /// </summary>
    int ItemID(int roll)
    {
        int id = 0;
        if (roll <= 40)
        {
            id = 1;
        }
        else if (roll > 40 && roll <= 80)
        {
            id = 2;
        }
        else if (roll > 80 && roll <= 120)
        {
            id = 3;
        }
        else if (roll > 120 && roll <= 160)
        {
            id = 4;
        }
        else if (roll > 160 && roll <= 200)
        {
            id = 5;
        }
        else if (roll > 200 && roll <= 265)
        {
            id = 6;
        }
        else if (roll > 265 && roll <= 330)
        {
            id = 7;
        }
        else if (roll > 330 && roll <= 400)
        {
            id = 8;
        }
        else if (roll > 400 && roll <= 500)
        {
            id = 9;
        }
        else if (roll > 500 && roll <= 650)
        {
            id = 10;
        }
        else if (roll > 650 && roll <= 850)
        {
            id = 11;
        }
        else if (roll > 850 && roll <= 1200)
        {
            id = 12;
        }
        return id;
    }


}
