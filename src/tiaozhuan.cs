/*
 * Scene switching: one handler loads Lottery, the other returns to Garage only while the player's
 * LotteryChouJiang flag is set.
 */
using UnityEngine;

public class tiaozhuan : MonoBehaviour {

    public void OnChouJiangGO()
    {
        Application.LoadLevel("Lottery");
    }

    public void OnChouJiangBreak()
    {
        Player player = Player.GetInstance();
        if (!player.LotteryChouJiang)
        {
            return;
        }
        Application.LoadLevel("Garage");
    }
}
