/*
 * Small gift pack: buying grants two each of items 1 and 2 and shows the new counts, and both
 * buying and closing play the panel's tween in reverse.
 */
using UnityEngine;

public class OneFenQian : MonoBehaviour {

    public TweenPosition _Action;
    public UILabel _danqi;
    public UILabel _daodan;

    public void OnCloseAction()
    {
        _Action.PlayReverse();
    }

    public void OnBuyLibao()
    {
        print("购买一分钱礼包回调！");
        Player play = Player.GetInstance();

        // Each count is computed from the value before SetItemNum, adding the same 2 it grants.
        int missileCount = play._Missile + 2;
        play.SetItemNum(1, 2);
        _daodan.text = missileCount.ToString();
        int nitroCount = play._Nitrogen + 2;
        play.SetItemNum(2, 2);
        _danqi.text = nitroCount.ToString();
        _Action.PlayReverse();
    }

}
