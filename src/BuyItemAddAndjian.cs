/*
 * Steps the shared player item count up or down within 0 to 99 and refreshes the count and price
 * labels. The price is 5000 gold per unit, so 99 units show 495000. At either bound a press
 * changes nothing.
 */
using UnityEngine;

public class BuyItemAddAndjian : MonoBehaviour {

    public UILabel Item_Num;
    public UILabel Gold_Num;
    public void OnJia()
    {
        Player player = Player.GetInstance();
        if (player.ItemNum >= 99)
        {
            return;
        }

        player.ItemNum++;

        int price = player.ItemNum * 5000;

        Item_Num.text = player.ItemNum.ToString();
        Gold_Num.text = price.ToString();
    }

    public void OnJian()
    {
        Player player = Player.GetInstance();
        if (player.ItemNum <= 0)
        {
            return;
        }
        player.ItemNum--;

        int price = player.ItemNum * 5000;

        Item_Num.text = player.ItemNum.ToString();
        Gold_Num.text = price.ToString();
    }
}
