/*
 * Drives the title, loading, garage, sign-in and lottery scripts through host steps from a fresh
 * save, then checks what they leave behind: panel positions and scales, labels, sprite names, the
 * loaded level and Player fields. Player.Getyue and GetTian, a month and a day, are set by hand to
 * make a day new or the same. Steps ending in :true or :false hand a script a success or a
 * failure.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1–3, 5 and 8–10: title, loading, garage start-up, sign-in and the lottery.</summary>
public class GarageTests : SceneTest {
	static Vector3 Y(float y) { return new Vector3(0, y, 0); }

	[Fact]
	public void StartGoesToLoadingForANewPlayerElseToTheGarage() {
		// A fresh player starts in the loading scene. Once a gold callback has run and the scene
		// step has reloaded, the same button goes to the garage.
		Run("StartGame.OnStartButton");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Run("SDK_Gold.OnGold1:true", "scene", "StartGame.OnStartButton");
		Assert.Equal("Garage", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(false, "1000", true)]
	[InlineData(true, "1001", false)]
	public void LoadingActivatesTheLevelAfterTwoSeconds(bool saved, string level, bool music) {
		if (saved) Run("SDK_Gold.OnGold1:true");
		// The level waits two seconds. At 1.5 s nothing is active; at 2.1 s level 1000 is active,
		// with music, for a new player, or level 1001 without music once a gold callback has run.
		Run("LoadingScene", "wait:1.5");
		Assert.Equal("", Application.loadedLevelName);
		Run("wait:0.6");
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(music, player._Music.isPlaying);
	}

	[Fact]
	public void GarageShowsCountsBadgesSignInAndPanels() {
		InitUI ui = host.Lay<InitUI>();
		Assert.Equal(Vector3.zero, ui.name.transform.localPosition);
		Assert.Equal("meiri_2", ui.dangqian_day1.spriteName);
		// Gives the name Zed and runs the gold, JiShu and reset callbacks, so the next Lay shows a
		// player who is set up.
		Run("scene", "BackNames.input=Zed", "BackNames.OnBack", "SDK_JiShu.OnJiShu:true", "SDK_Gold.OnGold1:true", "SDK_Guanka.OnReset:true", "scene");
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		player.Getyue = 5;
		player.GetTian = 3;
		player.shibai = 1;
		ui = host.Lay<InitUI>();
		Assert.Equal(new[] { "80000", "12", "12", "Zed" }, new[] { ui._goldNumber.text, ui._daodan.text, ui._danqi.text, ui.playername.text });
		// The bought JiShu pack is hidden by a zero scale while the newbie pack stays at full
		// size.
		Assert.Equal(Vector3.zero, ui._JiShuLibao.transform.localScale);
		Assert.Equal(Vector3.one, ui._XinshouLibao.transform.localScale);
		Assert.Equal("meiri_2", ui.dangqian_day2.spriteName);
		Assert.Equal(Vector3.one, ui.sprite_LQ1.transform.localScale);
		// With a name given, the name panel goes to y -6000, out of view, and opening clears the
		// failure count that was set to 1 above.
		Assert.Equal(Y(-6000), ui.name.transform.localPosition);
		Assert.Equal(Vector3.zero, ui.jiangli.transform.localPosition);
		Assert.Equal(Vector3.zero, ui.jishulibao.transform.localPosition);
		Assert.Equal(0, player.shibai);
		// Signed in on 20 December, opened on 3 January: a new day.
		player.Getyue = 12;
		player.GetTian = 20;
		// The claim is stored as 12/20. Reopening on 1/3, in a smaller month, must still count as
		// a new day and show the reward.
		Run("SDK_Guanka.OnReset:true", "scene");
		player.Getyue = 1;
		player.GetTian = 3;
		Assert.Equal(Vector3.zero, host.Lay<InitUI>().jiangli.transform.localPosition);
	}

	[Fact]
	public void SignInClaimsTheDayOnlyWithoutCharging() {
		JiangLiGuanka reward = host.Lay<JiangLiGuanka>();
		// While IsCharge is still set, the button only sends order 008 and claims no day.
		Run("JiangLiGuanka.OnQueDing");
		Assert.Equal(new[] { "order 008" }, Engine.Orders);
		Assert.Equal(0, player.LQ_day);
		Assert.Equal(Y(10000), reward.panel.transform.localPosition);
		player.IsCharge = false;
		player.Getyue = 3;
		player.GetTian = 9;
		// With charging off, the button claims day 1 itself, stores the 3/9 date and moves the
		// panel to y 2000.
		Run("JiangLiGuanka.OnQueDing");
		Assert.Equal((1, 3, 9), (player.LQ_day, player.yue, player.tian));
		Assert.Equal(Y(2000), reward.panel.transform.localPosition);
		reward.panel.transform.localPosition = Vector3.zero;
		// A failed reset callback grants nothing. It moves the panel, which the test put at the
		// origin, back to y 2000.
		Run("JiangLiGuanka.Back", "SDK_Guanka.OnReset:false");
		Assert.Equal(Y(2000), reward.panel.transform.localPosition);
		Assert.Equal(1, player.LQ_day);
		Run("SDK_Guanka.OnReset:true");
		Assert.Equal(2, player.LQ_day);
		Assert.Equal(Y(2000), host.Lay<SDK_Guanka>().panel.transform.localPosition);
	}

	[Fact]
	public void LotteryRefillsFreeDrawsOnANewDayAndLeavesOnlyBetweenDraws() {
		player.Getyue = 4;
		player.GetTian = 2;
		Run("tiaozhuan.OnChouJiangBreak");
		Assert.Equal("Garage", Application.loadedLevelName);
		// After a free draw the leave button keeps the Lottery level, and the free draws fall from
		// 3 to 2.
		Run("tiaozhuan.OnChouJiangGO", "Mianfei_chou.OnMianfei", "tiaozhuan.OnChouJiangBreak");
		Assert.Equal("Lottery", Application.loadedLevelName);
		Assert.Equal(2, player.Lottery_num);
		// Moving the day from 2 to 3 makes LotteryInit refill the free draws to 3.
		player.GetTian = 3;
		LotteryInit init = host.Lay<LotteryInit>();
		Assert.Equal(new[] { "3", "20000" }, new[] { init.mianfei_num.text, init.gold.text });
		Assert.Equal(3, player.Lottery_num);
	}

	[Fact]
	public void FiveCardDrawRevealsTheCardsAndAFlipGrantsOne() {
		// After these steps the gold is 0, and the paid draw has only opened its panel at the
		// origin.
		Run("BuyItemAddAndjian.OnJia", "BuyItemAddAndjian.OnJia", "BuyItemAddAndjian.OnJia", "BuyItemAddAndjian.OnJia", "Chuangkou.Ondaodan", "Mianfei_chou.OnRMB");
		Mianfei_chou draw = host.Lay<Mianfei_chou>();
		Assert.Equal(Vector3.zero, draw.panel.transform.localPosition);
		Assert.Equal(0, player._gold);
		Random.InitState(3);
		player.Getyue = 6;
		player.GetTian = 7;
		Run("SDK_Gold.OnGold1:true", "LotteryInit", "Mianfei_chou.OnRMB", "wait:2.5");
		Assert.Equal("55000", draw.gold.text);
		Assert.Equal(Vector3.one, draw.xl1.transform.localScale);
		Assert.Equal(Vector3.zero, draw.sp1.transform.localScale);
		Run("wait:1.5");
		Assert.Equal(Vector3.zero, draw.xl1.transform.localScale);
		Assert.Equal(Vector3.one, draw.sp1.transform.localScale);
		// Flipping card 1 reveals all five drawn names, in any order, and pays 1000, taking 55000
		// to 56000. LotteryFanPai turns true only 2 s later.
		Run("Fanpan.OnFanpan1");
		Fanpan cards = host.Lay<Fanpan>();
		string[] names = { player.Lottery_name1, player.Lottery_name2, player.Lottery_name3, player.Lottery_name4, player.Lottery_name5 };
		string[] shown = { cards.biaozhi1.spriteName, cards.biaozhi2.spriteName, cards.biaozhi3.spriteName, cards.biaozhi4.spriteName, cards.biaozhi5.spriteName };
		Assert.Equal(names.OrderBy(n => n), shown.OrderBy(n => n));
		Assert.Equal("56000", cards.gold.text);
		Assert.Equal(56000, player._gold);
		Assert.False(player.LotteryFanPai);
		Run("wait:2");
		Assert.True(player.LotteryFanPai && player.LotteryChouJiang);
		Run("Mianfei_chou.OnMianfei");
		Assert.Equal((2, 6, 7), (player.Lottery_num, player.Lottery_yue, player.Lottery_tian));
		Assert.Equal("2", draw.mianfei_num.text);
	}

	[Fact]
	public void TenDrawsSpendFiftyThousandAndShowTotals() {
		Run("ShiLianChou.TenEven");
		ShiLianChou ten = host.Lay<ShiLianChou>();
		Assert.Equal(Vector3.zero, ten.Buy_gold.transform.localPosition);
		Assert.Equal(20000, player._gold);
		// After the gold callback the label shows 270000, while _gold holds that plus the winnings
		// shown in gold_num. The item labels match the Player counts.
		Run("SDK_Gold.OnGold4:true", "ShiLianChou.TenEven");
		Assert.Equal("270000", ten.player_gold.text);
		Assert.Equal(270000 + int.Parse(ten.gold_num.text), player._gold);
		Assert.Equal(new[] { ten.label_daodan.text, ten.label_danqi.text }, new[] { player._Missile.ToString(), player._Nitrogen.ToString() });
		Run("ShiLianChou.close");
		Assert.Equal(Y(4000), ten.this_shilian.transform.localPosition);
		Assert.Equal(player._gold.ToString(), ten.player_gold.text);
		Run("ShiLianChou.TenEven", "wait:0.6");
		Assert.Equal(Vector3.zero, ten.this_shilian.transform.localPosition);
	}
}
