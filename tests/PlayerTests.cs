/*
 * Calls Player directly and checks gold, items, saving, level stars, free draws and car upgrades.
 * Host steps are used only for the charging offer. Every test starts from SceneTest's fresh save
 * holding 20000 gold.
 */
using UnityEngine;
using Xunit;

/// <summary>The Player rules the jobs rest on (issue 3).</summary>
public class PlayerTests : SceneTest {
	[Fact]
	public void Gold_RefusedWhenShortAndItemsAdd() {
		Assert.False(player.UseGold(20001));
		Assert.Equal(20000, player._gold);
		Assert.True(player.UseGold(20000));
		Assert.Equal(0, player._gold);
		// Item counts add up: 3 missiles and then 2 give 5.
		player.SetItemNum(1, 3);
		player.SetItemNum(1, 2);
		player.SetItemNum(2, 4);
		Assert.Equal((5, 4), (player._Missile, player._Nitrogen));
	}

	[Fact]
	public void Save_ReadBackIntoAFreshLoad() {
		Assert.False(player._found);
		player.SavePlayerName("Ace");
		player.AddGold(5);
		player.SetCarBool(1004);
		Assert.Empty(Engine.Errors);
		// A new Host on the same folder finds the save written above and reads back the name, the
		// 20005 gold and car 1004.
		new Host(1280, "Rule_Gold", Application.persistentDataPath);
		Assert.True(player._found);
		Assert.Equal(("Ace", 20005, true), (player.player_name, player._gold, player.pCarlock_four));
	}

	[Fact]
	public void LevelStars_KeepTheBestAndUnlockTheNext() {
		player.SetGuanka_Xing(2);
		// A worse result of 1 doesn't lower the 2 stars. Clearing level 1 unlocks level 2 but not
		// level 3.
		player.SetGuanka_Xing(1);
		Assert.Equal(2, player.player_guanka[0].guanka_level);
		Assert.True(player._suo2);
		Assert.True(player.player_guanka[1].guanka_suo);
		Assert.False(player._suo3);
		player.SetGuanka_Xing(3);
		Assert.Equal(3, player.player_guanka[0].guanka_level);
	}

	[Fact]
	public void FreeDraws_CountDownToARefusal() {
		for (int left = 2; left >= 0; left--) {
			Assert.True(player.SetLotteryMainfei());
			Assert.Equal(left, player.Lottery_num);
		}
		// Three free draws count down 2, 1, 0, and a fourth is refused with the count left at 0.
		Assert.False(player.SetLotteryMainfei());
		Assert.Equal(0, player.Lottery_num);
	}

	[Fact]
	public void CarLevel_FourSteps() {
		CarInitData car = player._Car1;
		for (int stat = 1; stat <= 4; stat++) player.Car_level(1001, stat);
		// One call per stat, 1 to 4, on car 1001 takes each stat from level 1 to 2 and gives the
		// values checked. _Car2 stays at level 1.
		Assert.Equal(0.092f, car.nJiasu, 4);
		Assert.Equal(155f, car.nMaxjiasu, 4);
		Assert.Equal(3.1f, car.nDanQiTime, 4);
		Assert.Equal(0.45f, car.nDaoDanTime, 4);
		Assert.Equal((2, 2, 2, 2), (car.nItemLevel_jiasu, car.nItemLevel_Maxjiasu, car.nItemLevel_danqi, car.nItemLevel_daodan));
		Assert.Equal((1, 1), (player._Car2.nItemLevel_jiasu, player._Car2.nItemLevel_daodan));
	}

	[Fact]
	public void ChargingPurchase_SendsItsOrderAndGrantsNothing() {
		PlayGameOMZ offer = host.Lay<PlayGameOMZ>();
		Run("PlayGameOMZ.OnBuy");
		Assert.Equal(new[] { "order 006" }, Engine.Orders);
		Assert.Equal(20000, player._gold);
		Assert.Equal("", offer.gold.text);
		// With IsCharge on, buying only sends order 006. With it off, no order is sent and the
		// label shows 455000.
		player.IsCharge = false;
		Run("PlayGameOMZ.OnBuy");
		Assert.Single(Engine.Orders);
		Assert.Equal("455000", offer.gold.text);
		Assert.Equal(12000f, offer.panel.transform.localPosition.y);
	}
}
