/*
 * Tests the shop's purchase flows through a scene harness: Run calls the named handlers and SDK
 * replies in order, then the test checks the shared player, the orders in Engine.Orders and UI
 * components fetched with host.Lay. Buying only sends an order, and items or gold change only
 * after a ":true" SDK reply.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 11 and 12: gold packs, gift packs, the shop and its popups.</summary>
public class ShopTests : SceneTest {
	[Theory]
	[InlineData(1, "order 003", 60000)]
	[InlineData(2, "order 004", 150000)]
	[InlineData(3, "order 005", 258000)]
	[InlineData(4, "order 006", 300000)]
	public void GoldPackSendsItsOrderAndPaysOnTheSdkMessage(int pack, string order, int gold) {
		// Sends the buy click and then a failed SDK reply, so gold must stay at its starting
		// 20000.
		Run("BuyGold.OnBuyGold_" + pack, "SDK_Gold.OnGold" + pack + ":false");
		Assert.Equal(new[] { order }, Engine.Orders);
		Assert.Equal(20000, player._gold);
		// For pack 2 the success reply makes gold 20000 + 150000 = 170000, on the player and on
		// the pack's label.
		Run("SDK_Gold.OnGold" + pack + ":true");
		Assert.Equal(20000 + gold, player._gold);
		Assert.Equal(player._gold.ToString(), host.Lay<SDK_Gold>().gold.text);
	}

	[Fact]
	public void GiftPacksWhileChargingOnlySendOrders() {
		Run("BuyLiBao.OnBuyJishuLiBao", "BuyLiBao.OnBuyXinshouLiBao", "OnOneFenQian.OnBuyOnefenqian", "ItemDaLiBao.BuyLibao", "Chongzhi.Ontanchuang");
		// Orders are recorded in call order, and the one-fen pack sends a longer order line than
		// the others.
		Assert.Equal(new[] { "order 001", "order 3 1 False 600", "order 002", "order 007", "order 009" }, Engine.Orders);
		Assert.Equal((0, 0), (player._Missile, player._Nitrogen));
		Assert.False(player.libao_xinshou || player.libao_shouchong || player.libao_jishu);
	}

	[Fact]
	public void PaidPacksGrantItemsCarsAndBadges() {
		Run("SDK_JiShu.OnJiShu:true");
		SDK_JiShu jishu = host.Lay<SDK_JiShu>();
		Assert.Equal(new[] { "12", "12" }, new[] { jishu._daodan.text, jishu._danqi.text });
		Assert.True(player.pCarlock_four && player.libao_jishu);
		Assert.Equal(Vector3.zero, jishu._JiShuLibao.transform.localScale);
		// The counts carry over from the first pack, so each later label shows a running total
		// that grows from 12.
		Run("SDK_ShouChong.OnShouChong:true", "OneFenQian.OnBuyLibao", "SocketUI", "No2UI", "stop.OnGameStop", "SDK_ItemSpree.OnItemSpree:true");
		Assert.True(player.libao_shouchong);
		Assert.Equal("17", host.Lay<SDK_ShouChong>().label_daodan.text);
		Assert.Equal("19", host.Lay<OneFenQian>()._danqi.text);
		SDK_ItemSpree spree = host.Lay<SDK_ItemSpree>();
		Assert.Equal(new[] { "29", "29", "10", "10" }, new[] { spree.daodan.text, spree.danqi.text, host.Lay<SocketUI>().label.text, host.Lay<No2UI>().label.text });
		// Time.timeScale must be back at 1 after a chain that includes stop.OnGameStop.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ShopOfferFollowsTheStarterPackAndPopupsOpenAndClose() {
		Run("Shop.OnShopScene", "wait:1.1");
		Shop shop = host.Lay<Shop>();
		Assert.Equal("6", shop._label.text);
		Assert.Equal(Vector3.zero, shop._pos.transform.localPosition);
		// With IsCharge cleared, the starter pack is granted at once, so the shop offer changes
		// from "6" to "30" with the "jisu" title.
		player.IsCharge = false;
		Run("BuyLiBao.OnBuyXinshouLiBao", "Shop.OnShopScene");
		Assert.Equal(new[] { "30", "jisu" }, new[] { shop._label.text, shop._biaoti.spriteName });
		Assert.True(player.libao_xinshou);
		Run("OnBuyXinShouLibao.OnBuyXinShouLiBao", "OnShouChong.OnpShouChongLibao", "OnBuyJiShuLibao.OnBuyJiShuLiBao", "GuanYuWoMen.OnGuanYuWoMen");
		UIPanel[] popups = { host.Lay<OnBuyXinShouLibao>().pXinshouLibao, host.Lay<OnShouChong>().pShouChongLibao, host.Lay<OnBuyJiShuLibao>().pJiShuLibao, host.Lay<GuanYuWoMen>().sprite };
		Assert.All(popups, p => Assert.Equal(Vector3.zero, p.transform.localPosition));
		Run("OnBuyXinShouLibao.OnCloseXinShouLibao", "OnShouChong.OnClosepShouChongLibao", "OnBuyJiShuLibao.OnCloseJiShuLibao", "GuanYuWoMen.OnClose");
		// Each close handler moves its popup to its own y offset, and the last one moves below
		// zero.
		Assert.Equal(new[] { 6000f, 2000f, 8000f, -2000f }, popups.Select(p => p.transform.localPosition.y));
	}
}
