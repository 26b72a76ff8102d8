/*
 * Runs a five-card flip reward. Tapping a card runs its OnFanpan handler, which locks further
 * flips, reveals that card, draws a number from 1 to 99 and passes it to bingo. bingo pools the
 * Player's lottery IDs above 2, sorts them in ascending order and maps the number onto fixed
 * percentage bands, so lower IDs get thinner bands. SetID and SetItem trace the chosen ID back to
 * its slot; SetItemSprite then puts the reward on the flipped card, grants it through getItemName,
 * and has a SetItemButtonN method fill the other four cards with the remaining Lottery_name
 * values. Two seconds after a flip, Xianshi hides the card buttons, empties the pool and reopens
 * flipping.
 */
using UnityEngine;

/// <summary>
/// All shared state lives on the Player singleton. LotteryFanPai gates flips, Lottery_ButtonNum
/// records which card was tapped, and Array_item holds the draw pool between bingo and Xianshi. The
/// handlers and fill methods write straight to the sprite fields below, so each one must be
/// assigned before a flip.
/// </summary>
public class Fanpan : MonoBehaviour {
	public UISprite button1; //be touch it can open a reward
	public UISprite button2; //be touch it can open a reward
	public UISprite button3; //be touch it can open a reward
	public UISprite button4; //be touch it can open a reward
	public UISprite button5; //be touch it can open a reward

	/// <summary>
	/// These are the card faces, indexed by card. The flipped card's face gets the won reward's
	/// sprite name, and the other four get Lottery_name values from the SetItemButtonN method that
	/// matches the flipped card.
	/// </summary>
	public UISprite biaozhi1;
	public UISprite biaozhi2;
	public UISprite biaozhi3;
	public UISprite biaozhi4;
	public UISprite biaozhi5;

	/// <summary>
	/// A card's sprite here is scaled to 1 when that card is flipped. Nothing in this class scales
	/// it back to 0, so it stays visible after Xianshi hides the buttons.
	/// </summary>
	public UISprite huode1;
	public UISprite huode2;
	public UISprite huode3;
	public UISprite huode4;
	public UISprite huode5;
	/// <summary>
	/// This label is rewritten from player._gold after each gold reward in getItemName. Car and
	/// item rewards leave it unchanged.
	/// </summary>
	public UILabel gold;
	/// <summary>
	/// This is the handler for card 1. OnFanpan2 to OnFanpan5 follow the same steps with their own
	/// index, button and huode sprite, so a change to the flow must be made in all five.
	/// </summary>
	public void OnFanpan1()
	{
		//抽奖解锁
		Player player = Player.GetInstance ();
		// While LotteryFanPai is false every tap returns here, so only the first flip of a round
		// draws anything until Xianshi sets the flag back to true.
		if (player.LotteryFanPai == false) {
						return;
				}
		// The flag is cleared before any reveal work, so a second tap on any card during the
		// two-second delay hits the guard above instead of drawing again.
		player.LotteryFanPai = false; //把翻牌解锁关闭
		// SetItemSprite reads this value, deep inside bingo, to choose which face gets the reward
		// and which SetItemButtonN fills the rest. It must therefore be set before bingo runs.
		player.Lottery_ButtonNum = 1;//哪个按钮
		// Scaling the tapped button to zero hides it while its huode sprite is shown in its place.
		button1.transform.localScale= new Vector3(0,0,0);
		huode1.transform.localScale= new Vector3(1,1,1);
		// Invoke finds Xianshi by its name string, so renaming that method would stop the round
		// from resetting without any compile error. The reset is scheduled before the draw and
		// runs two seconds later whatever the draw picks.
		Invoke("Xianshi",2f);
		// The integer overload of Random.Range excludes its maximum, so rund runs from 1 to 99.
		// The last band in bingo, written as up to 100, therefore covers 51 to 99.
		int rund = Random.Range(1,100); //随机百分比
		// The draw, the card faces and the reward grant all happen synchronously inside this call,
		// before the two-second reset.
		bingo(rund);
	}
	/// <summary>
	/// Same flow as OnFanpan1, for card 2.
	/// </summary>
	public void OnFanpan2()
	{
		//抽奖解锁
		Player player = Player.GetInstance ();
		if (player.LotteryFanPai == false) {
						return;
				}
		player.LotteryFanPai = false; //把翻牌解锁关闭
		// A value of 2 routes SetItemSprite to biaozhi2 and to SetItemButton2.
		player.Lottery_ButtonNum = 2;//哪个按钮
		button2.transform.localScale= new Vector3(0,0,0);
		huode2.transform.localScale= new Vector3(1,1,1);
		Invoke("Xianshi",2f);
		int rund = Random.Range(1,100); //随机百分比
		bingo(rund);
	}
	/// <summary>
	/// Same flow as OnFanpan1, for card 3.
	/// </summary>
	public void OnFanpan3()
	{
		//抽奖解锁
		Player player = Player.GetInstance ();
		if (player.LotteryFanPai == false) {
						return;
				}
		player.LotteryFanPai = false; //把翻牌解锁关闭
		// A value of 3 routes SetItemSprite to biaozhi3 and to SetItemButton3.
		player.Lottery_ButtonNum = 3;//哪个按钮
		button3.transform.localScale= new Vector3(0,0,0);
		huode3.transform.localScale= new Vector3(1,1,1);
		Invoke("Xianshi",2f);
		int rund = Random.Range(1,100); //随机百分比
		bingo(rund);
	}
	/// <summary>
	/// Same flow as OnFanpan1, for card 4.
	/// </summary>
	public void OnFanpan4()
	{
		//抽奖解锁
		Player player = Player.GetInstance ();
		if (player.LotteryFanPai == false) {
						return;
				}
		player.LotteryFanPai = false; //把翻牌解锁关闭
		// A value of 4 routes SetItemSprite to biaozhi4 and to SetItemButton4.
		player.Lottery_ButtonNum = 4;//哪个按钮
		button4.transform.localScale= new Vector3(0,0,0);
		huode4.transform.localScale= new Vector3(1,1,1);
		Invoke("Xianshi",2f);
		int rund = Random.Range(1,100); //随机百分比
		bingo(rund);
	}
	/// <summary>
	/// Same flow as OnFanpan1, for card 5.
	/// </summary>
	public void OnFanpan5()
	{
		//抽奖解锁
		Player player = Player.GetInstance ();
		if (player.LotteryFanPai == false) {
						return;
				}
		player.LotteryFanPai = false; //把翻牌解锁关闭
		// A value of 5 routes SetItemSprite to biaozhi5 and to SetItemButton5.
		player.Lottery_ButtonNum = 5;//哪个按钮
		button5.transform.localScale= new Vector3(0,0,0);
		huode5.transform.localScale= new Vector3(1,1,1);
		Invoke("Xianshi",2f);
		int rund = Random.Range(1,100); //随机百分比
		bingo(rund);
	}
	/// <summary>
	/// Invoked by name two seconds after a flip to end the round. It hides all five buttons, not
	/// just the tapped one, resets the shared pool and reopens the flip guard.
	/// </summary>
	void Xianshi()
	{
		button1.transform.localScale= new Vector3(0,0,0);
		button2.transform.localScale= new Vector3(0,0,0);
		button3.transform.localScale= new Vector3(0,0,0);
		button4.transform.localScale= new Vector3(0,0,0);
		button5.transform.localScale= new Vector3(0,0,0);
		Player player = Player.GetInstance ();
		// bingo only appends to Array_item, so the list must be emptied here. Otherwise the next
		// draw would pool this round's IDs again and push the size past 5, and at that size no
		// band is chosen. RemoveRange over the full Count leaves an empty list unchanged.
		player.Array_item.RemoveRange(0,player.Array_item.Count);

		// Setting this back to true reopens the guard at the top of each OnFanpan handler.
		player.LotteryFanPai = true;
		//抽奖解锁
		player.LotteryChouJiang = true; //抽奖开始
	}

	/// <summary>
	/// rund comes from the handlers in the range 1 to 99. This method builds the pool, sorts it and
	/// picks one ID by band; it returns nothing and acts only through SetID. A pool of 0 entries
	/// (every Lottery_ID at or below 2) or of more than 5 picks nothing, so no face is set and no
	/// reward is granted.
	/// </summary>
	void bingo(int rund)
	{
		Player player = Player.GetInstance ();
		// Only IDs above 2 enter the pool, so a slot holding 1 or 2 is never drawn. The same test
		// repeats for each of the five slots, in slot order.
		if (player.Lottery_ID1 >2) {
						player.Array_item.Add (player.Lottery_ID1);
				}
		if (player.Lottery_ID2 >2) {
						player.Array_item.Add (player.Lottery_ID2);
				}
		if (player.Lottery_ID3 >2) {
						player.Array_item.Add (player.Lottery_ID3);
				}
		if (player.Lottery_ID4 >2) {
						player.Array_item.Add (player.Lottery_ID4);
				}
		if (player.Lottery_ID5 >2) {
						player.Array_item.Add (player.Lottery_ID5);
				}
		// bijiao is the temporary value for the swaps below.
		int bijiao = 0;
		int size = player.Array_item.Count;
		// The pool is copied into an int array so that sorting does not reorder Array_item itself;
		// the cast converts each stored entry back to int.
		int[] paixu = new int[size];
		for(int i = 0;i < size;i++)
		{
			paixu[i] = (int)player.Array_item[i];
		}
		// Swapping whenever paixu[i] < paixu[j], with j running over the whole array, leaves the
		// array in ascending order. Trace {9,4,7}: i=0 never swaps; i=1 swaps with j=0, giving
		// {4,9,7}; i=2 swaps with j=1, giving {4,7,9}. Equal IDs are never swapped, and at most 25
		// comparisons run.
		for(int i = 0;i < size;i++)
		{
			for(int j = 0;j < size;j++)
			{
				if(paixu[i] < paixu[j])
				{
					bijiao = paixu[i];
					paixu[i] = paixu[j];
					paixu[j] = bijiao;
				}
			}
		}
		
		//按照百分比临界点概率
       for (int i = 0; i < paixu.Length; i++)
       {
           // Prints each sorted entry through MonoBehaviour.print, as debug output only.
           print(" 排序结果  "+ i + " = " + paixu[i]);
       }

		// With one entry the draw number is ignored and that ID always wins.
		if (size == 1) 
		{
			SetID(paixu[0]);
				} 
			else if(size==2)
				{
			// Two entries: rund from 1 to 10 picks the lower ID (10 of 99 draws), and 11 to 99
			// picks the higher (89 of 99). For example, pool {4,9} with rund 37 gives SetID(9).
			if(rund<=10){
				SetID(paixu[0]);
			}else{
				SetID(paixu[1]);
			}
				}
		else if(size==3)
		{
			// Three entries: 1 to 2 picks the lowest ID (2 of 99 draws), 3 to 40 the middle (38 of
			// 99), and 41 to 99 the highest (59 of 99). The lower-bound tests in these else-if
			// branches repeat what the earlier branches already excluded.
			if(rund <= 2)
			{
				SetID(paixu[0]);
			}
			else if(rund > 2 && rund <= 40)
			{
				SetID(paixu[1]);
			}
			else if(rund > 40 && rund<= 100)
			{
				SetID(paixu[2]);
			}                                           
		}
		else if(size==4)
		{
			// Four entries: the bands give 2, 18, 30 and 49 of 99 draws from lowest to highest ID.
			// For example, pool {3,5,8,11} with rund 25 falls in 21 to 50 and picks paixu[2],
			// which is 8.
			if(rund <= 2)
			{
				SetID(paixu[0]);
			}
			else if(rund > 2 && rund <= 20)
			{
				SetID(paixu[1]);
			}
			else if(rund > 20 && rund <= 50)
			{
				SetID(paixu[2]);
			}
			else if (rund > 50 && rund <= 100)
			{
				SetID(paixu[3]);
			}
		}
		else if(size == 5)
		{
			// Five entries: the bands give 2, 8, 20, 20 and 49 of 99 draws from lowest to highest
			// ID. With a pool of 8 to 12, ID 8 (8888 gold in getItemName) wins on 2 of 99 draws,
			// and ID 12 (500 gold) wins on 49 of 99.
			if(rund <= 2)
			{
				SetID(paixu[0]);
			}
			else if(rund > 2 && rund <= 10)
			{
				SetID(paixu[1]);
			}
			else if(rund > 10 && rund <= 30)
			{
				SetID(paixu[2]);
			}
			else if (rund > 30 && rund <= 50)
			{
				SetID(paixu[3]);
			}
			else if (rund > 50 && rund <= 100)
			{
				SetID(paixu[4]);
			}
		}

	}
	/// <summary>
	/// Maps a drawn ID back to its slot, testing Lottery_ID1 first. If two slots hold the same ID,
	/// the lower slot always wins, so the higher slot's position is never passed on. An ID that
	/// matches no slot does nothing.
	/// </summary>
	void SetID(int ID)
	{
		//start to judge & calculate the number
		Player player = Player.GetInstance ();
		if (ID == player.Lottery_ID1) {
						SetItem (1);
				} else if (ID == player.Lottery_ID2) {
						SetItem (2);
				} else if (ID == player.Lottery_ID3) {
						SetItem (3);
				} else if (ID == player.Lottery_ID4) {
						SetItem (4);
				} else if (ID == player.Lottery_ID5) {
						SetItem (5);
				}
	}
	/// <summary>
	/// Passes the slot's item ID and its position on to SetItemSprite. The position decides which
	/// Lottery_name is left off the other cards.
	/// </summary>
	void SetItem(int slot)
	{
		Player player = Player.GetInstance ();
		// A slot outside 1 to 5 matches no branch here, so nothing is shown or granted.
		if (slot == 1) {
						SetItemSprite (player.Lottery_ID1,1);
				} else if (slot == 2) {
						SetItemSprite (player.Lottery_ID2,2);
				}
		else if (slot == 3) {
						SetItemSprite (player.Lottery_ID3,3);
				}
		else if (slot == 4) {
						SetItemSprite (player.Lottery_ID4,4);
				}
		else if (slot == 5) {
						SetItemSprite (player.Lottery_ID5,5);
				}
	}

	/// <summary>
	/// Fills cards 2 to 5 after card 1 is flipped. fangan is the won slot's position. Each of its
	/// five fixed arrangements places the four Lottery_name values other than that slot's own once
	/// each, so the won slot's name never appears on an unflipped card.
	/// </summary>
	void SetItemButton1(int fangan)
	{
		//随机设置其他的2345按钮
		//start to set other item
		if (fangan == 1) {
						Player player = Player.GetInstance ();
						// The integer Random.Range(1, 6) yields 1 to 5, so each of the five cases
						// below has a one-in-five chance.
						int arrangement = Random.Range (1, 6);
						switch (arrangement) {
						case 1:
								// For fangan 1, every arrangement uses Lottery_name2 to
								// Lottery_name5 and leaves out Lottery_name1.
								biaozhi2.spriteName = player.Lottery_name4;
								biaozhi3.spriteName = player.Lottery_name5;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name3;
								break;
						case 2:
								biaozhi2.spriteName = player.Lottery_name5;
								biaozhi3.spriteName = player.Lottery_name3;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name4;
								break;
						case 3:
								biaozhi2.spriteName = player.Lottery_name3;
								biaozhi3.spriteName = player.Lottery_name5;
								biaozhi4.spriteName = player.Lottery_name4;
								biaozhi5.spriteName = player.Lottery_name2;
								break;
						case 4:
								biaozhi2.spriteName = player.Lottery_name5;
								biaozhi3.spriteName = player.Lottery_name4;
								biaozhi4.spriteName = player.Lottery_name3;
								biaozhi5.spriteName = player.Lottery_name2;
								break;
						case 5:
								biaozhi2.spriteName = player.Lottery_name3;
								biaozhi3.spriteName = player.Lottery_name4;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name5;
								break;
						default:
								break;
				}
		} else if (fangan == 2) {
						Player player = Player.GetInstance ();
						int arrangement = Random.Range (1, 6);
						switch (arrangement) {
						case 1:
								biaozhi2.spriteName = player.Lottery_name1;
								biaozhi3.spriteName = player.Lottery_name5;
								biaozhi4.spriteName = player.Lottery_name4;
								biaozhi5.spriteName = player.Lottery_name3;
								break;
						case 2:
								biaozhi2.spriteName = player.Lottery_name5;
								biaozhi3.spriteName = player.Lottery_name1;
								biaozhi4.spriteName = player.Lottery_name3;
								biaozhi5.spriteName = player.Lottery_name4;
								break;
						case 3:
								biaozhi2.spriteName = player.Lottery_name3;
								biaozhi3.spriteName = player.Lottery_name1;
								biaozhi4.spriteName = player.Lottery_name5;
								biaozhi5.spriteName = player.Lottery_name4;
								break;
						case 4:
								biaozhi2.spriteName = player.Lottery_name1;
								biaozhi3.spriteName = player.Lottery_name4;
								biaozhi4.spriteName = player.Lottery_name3;
								biaozhi5.spriteName = player.Lottery_name5;
								break;
						case 5:
								biaozhi2.spriteName = player.Lottery_name4;
								biaozhi3.spriteName = player.Lottery_name5;
								biaozhi4.spriteName = player.Lottery_name1;
								biaozhi5.spriteName = player.Lottery_name3;
								break;
						default:
								break;
				}
		} else if (fangan == 3) {
						Player player = Player.GetInstance ();
						int arrangement = Random.Range (1, 6);
						switch (arrangement) {
						case 1:
								biaozhi2.spriteName = player.Lottery_name2;
								biaozhi3.spriteName = player.Lottery_name5;
								biaozhi4.spriteName = player.Lottery_name1;
								biaozhi5.spriteName = player.Lottery_name4;
								break;
						case 2:
								biaozhi2.spriteName = player.Lottery_name5;
								biaozhi3.spriteName = player.Lottery_name4;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name1;
								break;
						case 3:
								biaozhi2.spriteName = player.Lottery_name4;
								biaozhi3.spriteName = player.Lottery_name1;
								biaozhi4.spriteName = player.Lottery_name5;
								biaozhi5.spriteName = player.Lottery_name2;
								break;
						case 4:
								biaozhi2.spriteName = player.Lottery_name2;
								biaozhi3.spriteName = player.Lottery_name1;
								biaozhi4.spriteName = player.Lottery_name5;
								biaozhi5.spriteName = player.Lottery_name4;
								break;
						case 5:
								biaozhi2.spriteName = player.Lottery_name4;
								biaozhi3.spriteName = player.Lottery_name1;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name5;
								break;
						default:
								break;
				}
		} else if (fangan == 4) {
						Player player = Player.GetInstance ();
						int arrangement = Random.Range (1, 6);
						switch (arrangement) {
						case 1:
								biaozhi2.spriteName = player.Lottery_name2;
								biaozhi3.spriteName = player.Lottery_name5;
								biaozhi4.spriteName = player.Lottery_name3;
								biaozhi5.spriteName = player.Lottery_name1;
								break;
						case 2:
								biaozhi2.spriteName = player.Lottery_name5;
								biaozhi3.spriteName = player.Lottery_name3;
								biaozhi4.spriteName = player.Lottery_name1;
								biaozhi5.spriteName = player.Lottery_name2;
								break;
						case 3:
								biaozhi2.spriteName = player.Lottery_name3;
								biaozhi3.spriteName = player.Lottery_name5;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name1;
								break;
						case 4:
								biaozhi2.spriteName = player.Lottery_name1;
								biaozhi3.spriteName = player.Lottery_name5;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name3;
								break;
						case 5:
								biaozhi2.spriteName = player.Lottery_name5;
								biaozhi3.spriteName = player.Lottery_name3;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name1;
								break;
						default:
								break;
				}
		} else if (fangan == 5) {
						Player player = Player.GetInstance ();
						int arrangement = Random.Range (1, 6);
						switch (arrangement) {
						case 1:
								biaozhi2.spriteName = player.Lottery_name2;
								biaozhi3.spriteName = player.Lottery_name3;
								biaozhi4.spriteName = player.Lottery_name4;
								biaozhi5.spriteName = player.Lottery_name1;
								break;
						case 2:
								biaozhi2.spriteName = player.Lottery_name3;
								biaozhi3.spriteName = player.Lottery_name1;
								biaozhi4.spriteName = player.Lottery_name4;
								biaozhi5.spriteName = player.Lottery_name2;
								break;
						case 3:
								biaozhi2.spriteName = player.Lottery_name4;
								biaozhi3.spriteName = player.Lottery_name1;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name3;
								break;
						case 4:
								biaozhi2.spriteName = player.Lottery_name4;
								biaozhi3.spriteName = player.Lottery_name3;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name1;
								break;
						case 5:
								biaozhi2.spriteName = player.Lottery_name1;
								biaozhi3.spriteName = player.Lottery_name3;
								biaozhi4.spriteName = player.Lottery_name2;
								biaozhi5.spriteName = player.Lottery_name4;
								break;
						default:
								break;
				}
		} 

	}

	/// <summary>
	/// itemId is the won slot's item ID and DBpos is its position 1..5. The flipped card shows
	/// getItemName(itemId), and the other four are filled by SetItemButtonN, where N is the card
	/// index. A DBpos outside 1..5 leaves those four cards unchanged.
	/// </summary>
	void SetItemSprite(int itemId,int DBpos)
	{
		Player player = Player.GetInstance ();
		// Lottery_ButtonNum was set by the handler that started this flip. If it is outside 1 to
		// 5, no face is set and no reward is granted, because getItemName is only called inside
		// these branches.
		if (player.Lottery_ButtonNum == 1) 
		{
			// getItemName both returns the sprite name and grants the reward, so it runs exactly
			// once per flip here. A second call would grant the reward again.
			string item_name = getItemName(itemId);
			biaozhi1.spriteName = item_name;
			// DBpos is the won slot's position. It tells the fill method which Lottery_name to
			// leave off the other four cards; it is not the index of the card that was tapped.
			switch(DBpos)
			{
			case 1:
				SetItemButton1(1);
				break;
			case 2:
				SetItemButton1(2);
				break;
			case 3:
				SetItemButton1(3);
				break;
			case 4:
				SetItemButton1(4);
				break;
			case 5:
				SetItemButton1(5);
				break;
			}

		}
		else if(player.Lottery_ButtonNum == 2)
		{
			string item_name = getItemName(itemId);
			// The flipped card 2 gets the reward sprite, and SetItemButton2 never writes biaozhi2,
			// so this face is kept.
			biaozhi2.spriteName = item_name;
			switch(DBpos)
			{
			case 1:
				SetItemButton2(1);
				break;
			case 2:
				SetItemButton2(2);
				break;
			case 3:
				SetItemButton2(3);
				break;
			case 4:
				SetItemButton2(4);
				break;
			case 5:
				SetItemButton2(5);
				break;
			}
		}
		else if(player.Lottery_ButtonNum == 3)
		{
			string item_name = getItemName(itemId);
			// The flipped card 3 gets the reward sprite, and SetItemButton3 never writes biaozhi3.
			biaozhi3.spriteName = item_name;
			switch(DBpos)
			{
			case 1:
				SetItemButton3(1);
				break;
			case 2:
				SetItemButton3(2);
				break;
			case 3:
				SetItemButton3(3);
				break;
			case 4:
				SetItemButton3(4);
				break;
			case 5:
				SetItemButton3(5);
				break;
			}
		}
		else if(player.Lottery_ButtonNum == 4)
		{
			string item_name = getItemName(itemId);
			// The flipped card 4 gets the reward sprite, and SetItemButton4 never writes biaozhi4.
			biaozhi4.spriteName = item_name;
			switch(DBpos)
			{
			case 1:
				SetItemButton4(1);
				break;
			case 2:
				SetItemButton4(2);
				break;
			case 3:
				SetItemButton4(3);
				break;
			case 4:
				SetItemButton4(4);
				break;
			case 5:
				SetItemButton4(5);
				break;
			}
		}
		else if(player.Lottery_ButtonNum == 5)
		{
			string item_name = getItemName(itemId);
			// The flipped card 5 gets the reward sprite, and SetItemButton5 never writes biaozhi5.
			biaozhi5.spriteName = item_name;
			switch(DBpos)
			{
			case 1:
				SetItemButton5(1);
				break;
			case 2:
				SetItemButton5(2);
				break;
			case 3:
				SetItemButton5(3);
				break;
			case 4:
				SetItemButton5(4);
				break;
			case 5:
				SetItemButton5(5);
				break;
			}
		}
	}

	/// <summary>
	/// Maps an item ID to a fixed sprite name and grants the matching reward as a side effect. IDs
	/// 1 to 5 call SetCarBool with 1006 down to 1002, IDs 6 and 7 call SetItemNum, and IDs 8 to 12
	/// add gold from 8888 down to 500, so a higher ID in that range pays less. Any other ID returns
	/// null and grants nothing.
	/// </summary>
	string getItemName(int Item_id)
	{
		Player player = Player.GetInstance ();
		string item_name = null;
		if (Item_id == 1) {
						item_name = "luck_1";
			player.SetCarBool(1006);
				} else if (Item_id == 2) {
						item_name = "luck_2";
			player.SetCarBool(1005);
				} else if (Item_id == 3) {
						item_name = "luck_3";
			player.SetCarBool(1004);
				} else if (Item_id == 4) {
						item_name = "luck_4";
			player.SetCarBool(1003);
				} else if (Item_id == 5) {
						item_name = "luck_8";
			player.SetCarBool(1002);
				} else if (Item_id == 6) {
						item_name = "luck_7";
						// IDs 6 and 7 pass different first arguments to SetItemNum (2 and 1), each
						// with 1 as the second argument.
						player.SetItemNum(2,1);
				} else if (Item_id == 7) {
						item_name = "luck_6";
						player.SetItemNum(1,1);
				} else if (Item_id == 8) {
						// Gold rewards use numeric sprite names. The label is refreshed from
						// player._gold after AddGold, so it shows the new total rather than the
						// amount won.
						item_name = "14";
						player.AddGold(8888);
						gold.text = player._gold.ToString();
				} else if (Item_id == 9) {
						item_name = "13";
						player.AddGold(6666);
						gold.text = player._gold.ToString();
				} else if (Item_id == 10) {
						item_name = "12";
						player.AddGold(3000);
						gold.text = player._gold.ToString();
				} else if (Item_id == 11) {
						item_name = "11";
						player.AddGold(1000);
						gold.text = player._gold.ToString();
				} else if (Item_id == 12) {
						item_name = "10";
						player.AddGold(500);
						gold.text = player._gold.ToString();
				}
		// When no branch matched, this is null, and the caller assigns it as the flipped card's
		// spriteName.
		return item_name;
	}


	/// <summary>
	/// Uses the same fangan and arrangement tables as SetItemButton1, but writes cards 1, 3, 4 and
	/// 5, leaving card 2's reward face as SetItemSprite set it.
	/// </summary>
	void SetItemButton2(int fangan)
	{
		if (fangan == 1) {
			Player player = Player.GetInstance ();
			// The integer range 1 to 5 picks one of the five arrangements with equal chance.
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name5;
				break;
			default:
				break;
			}
		} else if (fangan == 2) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name5;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name5;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name1;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			default:
				break;
			}
		} else if (fangan == 3) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name1;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name5;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name5;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name5;
				break;
			default:
				break;
			}
		} else if (fangan == 4) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name1;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			default:
				break;
			}
		} else if (fangan == 5) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			default:
				break;
			}
		} 
	}
	/// <summary>
	/// Uses the same tables again, writing cards 1, 2, 4 and 5 so that card 3's reward face is
	/// kept.
	/// </summary>
	void SetItemButton3(int fangan)
	{
		if (fangan == 1) {
			Player player = Player.GetInstance ();
			// Picks one of the five arrangements with equal chance.
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name5;
				break;
			default:
				break;
			}
		} else if (fangan == 2) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name5;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name5;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name1;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			default:
				break;
			}
		} else if (fangan == 3) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name1;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name5;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name5;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name5;
				break;
			default:
				break;
			}
		} else if (fangan == 4) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name1;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			default:
				break;
			}
		} else if (fangan == 5) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			default:
				break;
			}
		} 
	}
	/// <summary>
	/// Uses the same tables, writing cards 1, 2, 3 and 5 so that card 4's reward face is kept.
	/// </summary>
	void SetItemButton4(int fangan)
	{
		if (fangan == 1) {
			Player player = Player.GetInstance ();
			// Picks one of the five arrangements with equal chance.
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name5;
				break;
			default:
				break;
			}
		} else if (fangan == 2) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name5;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			default:
				break;
			}
		} else if (fangan == 3) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name5;
				break;
			default:
				break;
			}
		} else if (fangan == 4) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			default:
				break;
			}
		} else if (fangan == 5) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi5.spriteName = player.Lottery_name2;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name3;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name1;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi5.spriteName = player.Lottery_name4;
				break;
			default:
				break;
			}
		} 
	}
	/// <summary>
	/// Uses the same tables, writing cards 1 to 4 so that card 5's reward face is kept. A change to
	/// one arrangement table must be made in all five fill methods to keep the cards consistent
	/// whichever card was tapped.
	/// </summary>
	void SetItemButton5(int fangan)
	{
		if (fangan == 1) {
			Player player = Player.GetInstance ();
			// Picks one of the five arrangements with equal chance.
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name3;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name4;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name2;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name2;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name5;
				break;
			default:
				break;
			}
		} else if (fangan == 2) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name3;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name4;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name4;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name5;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name3;
				break;
			default:
				break;
			}
		} else if (fangan == 3) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name4;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name4;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name1;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name2;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name5;
				biaozhi4.spriteName = player.Lottery_name4;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name5;
				break;
			default:
				break;
			}
		} else if (fangan == 4) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name3;
				biaozhi4.spriteName = player.Lottery_name1;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name1;
				biaozhi4.spriteName = player.Lottery_name2;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name1;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name5;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name3;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name5;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name1;
				break;
			default:
				break;
			}
		} else if (fangan == 5) {
			Player player = Player.GetInstance ();
			int arrangement = Random.Range (1, 6);
			switch (arrangement) {
			case 1:
				biaozhi1.spriteName = player.Lottery_name2;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name1;
				break;
			case 2:
				biaozhi1.spriteName = player.Lottery_name3;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name4;
				biaozhi4.spriteName = player.Lottery_name2;
				break;
			case 3:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name1;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name3;
				break;
			case 4:
				biaozhi1.spriteName = player.Lottery_name4;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name1;
				break;
			case 5:
				biaozhi1.spriteName = player.Lottery_name1;
				biaozhi2.spriteName = player.Lottery_name3;
				biaozhi3.spriteName = player.Lottery_name2;
				biaozhi4.spriteName = player.Lottery_name4;
				break;
			default:
				break;
			}
		} 
	}

}
