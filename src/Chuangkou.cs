/*
 * Handles buying missiles or nitrogen with gold, and closing the item panel. Each purchase passes
 * player.ItemNum times 5000 to UseGold. On success it calls SetItemNum with kind 1 or 2, refreshes
 * the count and gold labels, and moves the item panel to y 4000. On failure it moves the item
 * panel to y 4000 and brings the gold panel to the origin.
 */
using UnityEngine;

public class Chuangkou : MonoBehaviour {


	public UIPanel item;
	public UIPanel gold;

	public UILabel daodan_num;
	public UILabel danqi_num;
	public UILabel player_goldNum;

	//导弹
	public void Ondaodan()
	{
		Player player=Player.GetInstance();
		// The cost scales with the chosen quantity. For example, an ItemNum of 3 asks UseGold for
		// 15000.
		int exchangeGold=player.ItemNum*5000;
		bool used=player.UseGold (exchangeGold);
		if (used) {
			player.SetItemNum(1,player.ItemNum);
			int daodannum=player._Missile;
			daodan_num.text=daodannum.ToString();
			item.transform.localPosition=new Vector3(0,4000,0);
			player_goldNum.text=player._gold.ToString();
		}
		else
		{
			item.transform.localPosition=new Vector3(0,4000,0);
			gold.transform.localPosition=new Vector3(0,0,0);
		}
	}
	//氮气
	public void Ondanqi()
	{
		Player player=Player.GetInstance();
		int exchangeGold=player.ItemNum*5000;
		bool used=player.UseGold (exchangeGold);
		if (used) {
			player.SetItemNum(2,player.ItemNum);
			int dannum=player._Nitrogen;
			danqi_num.text=dannum.ToString();
			item.transform.localPosition=new Vector3(0,4000,0);
			player_goldNum.text=player._gold.ToString();
		}
		else
		{
			item.transform.localPosition=new Vector3(0,4000,0);
			gold.transform.localPosition=new Vector3(0,0,0);
		}
	}
	public void Close()
	{
		item.transform.localPosition=new Vector3(0,4000,0);

	}


}
