/*
 * Opens the purchase panel preset for one of two items. Each handler sets the shared player item
 * count to 5, shows the price at 5000 gold per unit (25000 here), moves the panel on screen, picks
 * the matching prompt sprite and shows only that item's confirm button by scaling the other to
 * zero.
 */
using UnityEngine;

public class BuChongItem : MonoBehaviour {

    public UIPanel Buy;
    public UISprite tishi;
    public UISprite daodan_buton;
    public UISprite danqi_buton;
    public UILabel gold_num;
    public UILabel item_num;

    public void Ondaodan()
    {
        Player player = Player.GetInstance();
        // Starting at 5 gives BuyItemAddAndjian a count to step up or down from.
        player.ItemNum = 5;
        item_num.text = player.ItemNum.ToString();
        int gold = player.ItemNum * 5000;
        gold_num.text = gold.ToString();
        Buy.transform.localPosition = new Vector3(0, 0, 0);
        tishi.spriteName = "xiaofei_daodan";
        daodan_buton.transform.localScale = new Vector3(1, 1, 1);
        danqi_buton.transform.localScale = new Vector3(0, 0, 0);
    }

    public void Ondanqi()
    {
        Player player = Player.GetInstance();
        player.ItemNum = 5;
        item_num.text = player.ItemNum.ToString();

        int gold = player.ItemNum * 5000;
        gold_num.text = gold.ToString();
        Buy.transform.localPosition = new Vector3(0, 0, 0);
        tishi.spriteName = "xiaofei_danqi";
        daodan_buton.transform.localScale = new Vector3(0, 0, 0);
        danqi_buton.transform.localScale = new Vector3(1, 1, 1);
    }       
}
