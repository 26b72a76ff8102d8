/*
 * Walks the car shop, upgrades, item shop, level and mode select, challenge lobby, pause, settings
 * and effects through host steps, checking panels, labels, loaded levels and Player fields. Pos
 * reads a component's local position, the value by which panels are moved in and out of view. Wide
 * asserts that no engine error has occurred so far, then starts a second Host of another width on
 * the same save folder. Layout that depends on screen width can then be checked against the state
 * already saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 13–18, 20, 21 and 23 through the scripts as the host joins them.</summary>
public class ProgressTests : SceneTest {
	static Vector3 Pos(Component c) { return c.transform.localPosition; }

	// A fresh engine on the same save folder, as the host started with --width.
	static Host Wide(int width) {
		Assert.Empty(Engine.Errors);
		return new Host(width, "Rule_Gold", Application.persistentDataPath);
	}

	[Fact]
	public void Cars_BuyPlayAndGarageRoutes() {
		OnBuyOneCars buy = host.Lay<OnBuyOneCars>();
		player.AddGold(40000);
		player.SetPlayerCarId(1002);
		// The 20000 start plus 40000 buys car 1002 for all 60000, which hides its lock and moves
		// the buy panel away.
		Run("OnBuyOneCars.OnBuyOneCar");
		Assert.Equal("0", buy.gold.text);
		Assert.Equal(Vector3.zero, buy._suo.transform.localScale);
		Assert.NotEqual(Vector3.zero, Pos(buy.pOneCar));
		player.SetPlayerCarId(1006);
		// With no gold left, buying car 1006 opens the buy panel at the origin instead.
		Run("OnBuyOneCars.OnBuyOneCar");
		Assert.Equal(Vector3.zero, Pos(buy.pOneCar));
		Assert.Contains("cars 1001,1002, packs", host.Report());

		// With 0 gold the offer only opens its panel. With 180000 it loads LoadingScene, unlocks
		// car 1004, selects it and spends all the gold.
		Run("PlayGameOMZ.OnOpen");
		Assert.Equal(Vector3.zero, Pos(host.Lay<PlayGameOMZ>().panel));
		Assert.Equal("", Application.loadedLevelName);
		player.AddGold(180000);
		Run("PlayGameOMZ.OnOpen");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.True(player.pCarlock_four);
		Assert.Equal(1004, player.Id);
		Assert.Equal(0, player._gold);
		Run("PlayGameOMZ.OnQiangHua");
		Assert.Equal("CarIntensify", Application.loadedLevelName);
		Run("SetCarGarage.OnCarGarage");
		Assert.Equal("CanCarage", Application.loadedLevelName);
		Run("SetCarGarage.OnBack");
		Assert.Equal("Garage", Application.loadedLevelName);
		// At width 1280 the game button goes to guankaScene. The 2560 host stores its width in
		// WindowSize and goes to guankaScene2 instead.
		Run("OnSize", "SetCarGarage.OnGoGame");
		Assert.Equal("guankaScene", Application.loadedLevelName);
		Host wide = Wide(2560);
		wide.Step("OnSize");
		wide.Step("SetCarGarage.OnGoGame");
		Assert.Equal(2560f, player.WindowSize);
		Assert.Equal("guankaScene2", Application.loadedLevelName);
	}

	[Fact]
	public void Upgrades_ShowAndRaiseTheCurrentCar() {
		IntensifyInit init = host.Lay<IntensifyInit>();
		// The labels show level 1, speed 400 rising to 405, and 3 rising to 3.1, with each of the
		// upgrades priced at 500.
		Assert.Equal("1 400 405 3 3.1 50 500 500 logo_falali", string.Join(" ", init.LV_1.text, init.Label_Now_2.text, init.Label_New_2.text,
			init.Label_Now_3.text, init.Label_New_3.text, init.Label_Now_4.text, init.jiasu_gold.text, init.daodan_gold.text, init._biaoti.spriteName));
		// The first bar shows 400 of 700, about 0.571, and _tiao8 shows half.
		Assert.Equal(400f / 700f, init._tiao1.transform.localScale.x, 4);
		Assert.Equal(0.5f, init._tiao8.transform.localScale.x, 4);

		CarUpgrade up = host.Lay<CarUpgrade>();
		// With IsCharge on, the upgrade only opens its panel and the level stays at 1.
		Run("CarUpgrade.OnCarUpgrade");
		Assert.Equal(Vector3.zero, Pos(up.panel));
		Assert.Equal(1, player._Car6.nItemLevel_jiasu);
		player.IsCharge = false;
		// With charging off, the button upgrades directly to level 2 with next prices of 1000. A
		// successful SDK_Upgrade callback then gives level 3 at 1500, so each level costs 500
		// more.
		Run("CarUpgrade.OnCarUpgrade", "wait:0.3");
		Assert.Equal("2 2 1000 1000 405", string.Join(" ", up.LV_1.text, up.LV_4.text, up.jiasu_gold.text, up.daodan_gold.text, up.Label_Now_2.text));
		Run("SDK_Upgrade.OnUpgrade:true", "wait:0.3");
		Assert.Equal("3 1500", host.Lay<SDK_Upgrade>().LV_3.text + " " + host.Lay<SDK_Upgrade>().danqi_gold.text);
		Assert.Equal(3, player._Car6.nItemLevel_Maxjiasu);

		Run("Danqi.OnDanqi", "Daodan.OnDaodan", "wait:0.3");
		// Nitrogen and missile each go from 3 to 4 at the 1500 shown, so 20000 - 2 × 1500 = 17000.
		// Nitrogen time rises 0.1 a level, to 3.3.
		Assert.Equal(17000, player._gold);
		Assert.Equal((4, 4), (player._Car6.nItemLevel_danqi, player._Car6.nItemLevel_daodan));
		Assert.Equal(3.3f, player._Car6.nDanQiTime, 4);
		Assert.Equal("4 2000 17000", host.Lay<Danqi>().LV_3.text + " " + host.Lay<Danqi>().danqi_gold.text + " " + host.Lay<Daodan>().gold.text);
		// With the gold spent, neither stat rises to 5, and each shows its recharge panel instead.
		player.UseGold(player._gold);
		Run("Danqi.OnDanqi", "Daodan.OnDaodan");
		Assert.Equal((4, 4), (player._Car6.nItemLevel_danqi, player._Car6.nItemLevel_daodan));
		Assert.Equal(Vector3.zero, Pos(host.Lay<Danqi>().chongzhi));
		Assert.Equal(Vector3.zero, Pos(host.Lay<Daodan>().chongzhi));
	}

	[Fact]
	public void Items_ChooseCountAndBuy() {
		OnBuyItem shop = host.Lay<OnBuyItem>();
		Run("OnBuyItem.OnDanQi");
		Assert.Equal("xiaofei_danqi", shop.pSprite.spriteName);
		Run("OnBuyItem.OnDaoDan");
		// Five missiles for 25000 is 5000 each, the price the purchases below follow.
		Assert.Equal("5 25000 xiaofei_daodan", shop.item_num.text + " " + shop.gold_num.text + " " + shop.pSprite.spriteName);
		Assert.Equal(Vector3.zero, Pos(shop.pItemPanel));
		// The decrement makes it 4 missiles for 20000, all the gold. Buying leaves 4 missiles and
		// 0 gold and drops the panel to y -2000.
		Run("BuyItemAddAndjian.OnJian", "Application.LoadLevel:Garage", "OnBuyItem.BuyDaoDan");
		Assert.Equal("20000", host.Lay<BuyItemAddAndjian>().Gold_Num.text);
		Assert.Equal((4, 0), (player._Missile, player._gold));
		Assert.Equal("4 0", shop._daodan.text + " " + shop.gold.text);
		Assert.Equal(-2000f, Pos(shop.pItemPanel).y);
		// A second purchase at 0 gold adds nothing and brings up the buy-gold panel.
		Run("OnBuyItem.BuyDaoDan");
		Assert.Equal(4, player._Missile);
		Assert.Equal(Vector3.zero, Pos(shop.buy_gold));

		// One more at 99, or one fewer at 0, leaves the count unchanged.
		player.ItemNum = 99;
		Run("BuyItemAddAndjian.OnJia");
		Assert.Equal(99, player.ItemNum);
		player.ItemNum = 0;
		Run("BuyItemAddAndjian.OnJian");
		Assert.Equal(0, player.ItemNum);

		BuChongItem more = host.Lay<BuChongItem>();
		Run("BuChongItem.Ondanqi");
		Assert.Equal("5 25000 xiaofei_danqi", more.item_num.text + " " + more.gold_num.text + " " + more.tishi.spriteName);
		Assert.Equal(Vector3.zero, more.daodan_buton.transform.localScale);
		Assert.Equal(Vector3.zero, Pos(more.Buy));

		Chuangkou window = host.Lay<Chuangkou>();
		Run("Chuangkou.Ondaodan");
		Assert.Equal(Vector3.zero, Pos(window.gold));
		Assert.Equal(4, player._Missile);
		player.AddGold(25000);
		// In the item window 25000 buys five nitrogen, leaving 0 gold, and moves the window to y
		// 4000.
		Run("Chuangkou.Ondanqi");
		Assert.Equal((5, 0), (player._Nitrogen, player._gold));
		Assert.Equal("5", window.danqi_num.text);
		Assert.Equal(4000f, Pos(window.item).y);
	}

	[Fact]
	public void LevelSelect_PlayOrOfferTheUnlock() {
		player.Code = false;
		Run("PlayGame.OnPlayGame");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.True(player.Code);

		// No script chooses another level: the locked level is set in the loaded save data.
		Application.LoadLevel("guankaScene");
		Object.FindObjectOfType<GameDataManager>().gameData._GuankaID = 1002;
		PlayGame play = host.Lay<PlayGame>();
		// With level 1002 locked, play opens the unlock offer at the origin and loads no level.
		Run("PlayGame.OnPlayGame", "wait:1.1");
		Assert.Equal(Vector3.zero, Pos(play.OemAction));
		Assert.Equal("guankaScene", Application.loadedLevelName);
		Run("PlayGame.OnCloseOEM", "wait:1.1");
		Assert.Equal(2000f, Pos(play.OemAction).y);
		// Buying the offer sends exactly one order and leaves the offer open, with guankasuo2
		// still at full size.
		Run("PlayGame.OnOEM", "wait:1.1", "PlayGame.BuyOEM");
		Assert.Equal("order 5136155 关卡解锁礼包", Engine.Orders.Single());
		Assert.Equal(Vector3.zero, Pos(play.OemAction));
		Assert.Equal(Vector3.one, play.guankasuo2.transform.localScale);
		Run("PlayGame.OnCloseOEM", "wait:1.1", "OnGoDitu.OnGoDituScene");
		Assert.Equal(2000f, Pos(play.OemAction).y);
		Assert.Equal("Xuanzhemoshi", Application.loadedLevelName);

		Assert.Equal(Vector3.zero, Pos(host.Lay<InitGuanKa>().Button_kaishi));
		// At 1280 the start button sits at the origin. The 1920 host moves it to y -100 and the
		// slider to x 100.
		Wide(1920).Step("InitGuanKa");
		InitGuanKa wide = Object.FindObjectOfType<InitGuanKa>();
		Assert.Equal(new Vector3(0f, -100f, 0f), Pos(wide.Button_kaishi));
		Assert.Equal(new Vector3(100f, 0f, 0f), Pos(wide._huadongtiao));
		// Under a moved UI root the local place is shifted, not the world one.
		Transform root = new GameObject("UI Root").transform;
		root.position = new Vector3(0f, 50f, 0f);
		wide.Button_kaishi.transform.parent = root;
		wide.Button_kaishi.transform.localPosition = Vector3.zero;
		Engine.Send(wide, "Start");
		Assert.Equal(new Vector3(0f, -100f, 0f), Pos(wide.Button_kaishi));
	}

	[Theory]
	[InlineData(11, false, false, false)]
	[InlineData(12, true, false, false)]
	[InlineData(60, true, true, false)]
	[InlineData(75, true, true, true)]
	public void ModeSelect_StarsUncoverModes(int stars, bool two, bool three, bool four) {
		// Level i gets stars - 3i, clamped to 0..3, so the 25 levels hold exactly the given total.
		// For 11, levels 0 to 2 get 3 stars and level 3 gets 2. A cover scaled to zero means that
		// mode is uncovered: mode two at 12 stars, three at 60 and four at 75.
		for (int i = 0; i < 25; i++) player.player_guanka[i].guanka_level = System.Math.Clamp(stars - 3 * i, 0, 3);
		XuanZheMoShiInit modes = host.Lay<XuanZheMoShiInit>();
		Assert.Equal(stars.ToString(), modes.xing_num.text);
		Assert.Equal(new[] { two, three, four },
			new[] { modes.moshizhegai2, modes.moshizhegai3, modes.moshizhegai4 }.Select(s => s.transform.localScale == Vector3.zero));
	}

	[Fact]
	public void ChallengeLobby_AddsFourRivalsAndSlidesThemIn() {
		PlayerChallengeInIt lobby = host.Lay<PlayerChallengeInIt>();
		Assert.False(player.Code);
		PlayerChallenges[] rivals = player.PlayerChallenge_CarArray.Cast<PlayerChallenges>().ToArray();
		Assert.Equal(4, rivals.Length);
		Assert.All(rivals, r => Assert.Contains(r.PlayerName, player.Names.Cast<string>()));
		Assert.All(rivals, r => Assert.InRange(r.PlayerID, 1001, 1006));
		Assert.Equal(rivals[0].PlayerName, lobby.player_name2.text);
		Assert.NotEqual("", lobby.Level2.text);
		Run("wait:10");
		Assert.Equal(new Vector3(0f, 162f, 1f), Pos(lobby.sprite2));
	}

	[Fact]
	public void Pause_FreezesGameTimeUntilResumed() {
		stop pause = host.Lay<stop>();
		// While paused, 3 s pass in the loading scene without its two-second load, so that wait
		// follows Time.timeScale. After resuming, level 1000 loads within 2.1 s.
		Run("stop.OnGameStop", "LoadingScene", "wait:3");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(Vector3.zero, Pos(pause.panel));
		Assert.Equal("", Application.loadedLevelName);
		Run("stop.OnGameGo", "wait:2.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(-8000f, Pos(pause.panel).y);
		Assert.Equal("1000", Application.loadedLevelName);
	}

	[Fact]
	public void Settings_PanelSlidesAndMusicFollowsControls() {
		Setup setup = host.Lay<Setup>();
		Run("Setup.OnGoSetUp", "wait:1.1");
		Assert.Equal(Vector3.zero, Pos(setup.pos));
		Run("Setup.InSetUp", "wait:1.1");
		Assert.Equal(2000f, Pos(setup.pos).y);
		Run("Setup.OnGoSetUp", "wait:1.1", "Setup.OkGameSettings", "wait:1.1");
		Assert.Equal(2000f, Pos(setup.pos).y);

		// The controls notify their callbacks; the toggle's first notice, from MusicSize's own Start, is skipped.
		Run("MusicSize.sir=0.6");
		// The slider's 0.6 gives the music half of that, 0.3.
		Assert.Equal(0.3f, player._Music.volume, 4);
		// Turning the toggle off stops the music and the listener and clears StopMusic. Turning it
		// on restores all three.
		Run("MusicSize.tog=false");
		Assert.False(player._Music.isPlaying);
		Assert.False(player._Listener.enabled);
		Assert.False(player.StopMusic);
		Run("MusicSize.tog=true");
		Assert.True(player._Music.isPlaying && player._Listener.enabled && player.StopMusic);
	}

	[Fact]
	public void Effects_RenderQueueScaleTweenAndKeptSdk() {
		Material material = host.Lay<ControlParticle>().renderer.sharedMaterial;
		Assert.Equal(30000, material.renderQueue);
		// With runOnlyOnce set, the queue is written back to 30000 once more within 0.01 s. After
		// that, a changed queue is left alone.
		Run("ControlParticle.runOnlyOnce=true");
		material.renderQueue = 1;
		Run("wait:0.01");
		Assert.Equal(30000, material.renderQueue);
		material.renderQueue = 1;
		Run("wait:0.1");
		Assert.Equal(1, material.renderQueue);

		Transform bar = host.Lay<wwweeee>()._scale.transform;
		// The bar's x scale reaches 0.25 at 0.5 s and ends at 0.5 by 1.1 s.
		Run("wait:0.5");
		Assert.Equal(0.25f, bar.localScale.x, 3);
		Run("wait:0.6");
		Assert.Equal(new Vector3(0.5f, 1f, 1f), bar.localScale);

		// Across a scene change the SDK object survives and wwweeee does not.
		Run("SDK", "scene");
		Assert.True(Object.FindObjectOfType<SDK>());
		Assert.False(Object.FindObjectOfType<wwweeee>());
	}
}
