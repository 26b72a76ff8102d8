/*
 * Checks name entry, the reachability mapping and the date request that sets Player's month and
 * day. Saved looks for GameData.xml in the persistent data folder. Name hides the warning sprite
 * before each try, so a zero or unit scale afterwards is that try's own result. The date test
 * routes HttpClient through a local server and restores the old proxy in finally.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class NetworkTests : SceneTest {
	bool Saved { get { return File.Exists(Path.Combine(Application.persistentDataPath, "GameData.xml")); } }

	BackNames Name(string text) {
		BackNames b = host.Lay<BackNames>();
		b.feifa.transform.localScale = Vector3.zero;
		Run("BackNames.input=" + text, "BackNames.OnBack");
		return b;
	}

	[Fact]
	public void BannedAndEmptyNamesRejectedCleanNameSaved() {
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Each of these names shows the warning and leaves neither a save file nor a player name.
		foreach (string bad in new[] { "admin", "BigGM", "" }) {
			Assert.Equal(Vector3.one, Name(bad).feifa.transform.localScale);
			Assert.False(Saved);
			Assert.Null(player.player_name);
		}
		Run("Shuru.input= Ann ", "Shuru.OnName");
		BackNames b = Name("adm");	// inside a banned word, but holding none
		Assert.Equal(Vector3.zero, b.feifa.transform.localScale);
		Assert.True(Saved);
		Assert.Equal("adm", player.player_name);
		Assert.Equal("adm", b.playername.text);
		// An accepted name while online moves the name panel to y -6000, shows the reward and
		// keeps the offline notice away at y 10000.
		Assert.Equal(new Vector3(0, -6000, 0), b.panel.transform.localPosition);
		Assert.Equal(Vector3.zero, b.jiangli.transform.localPosition);
		Assert.Equal(new Vector3(0, 10000, 0), b.meiwang.transform.localPosition);
	}

	[Theory]
	[InlineData(NetworkReachability.ReachableViaLocalAreaNetwork, NetWorkState.Wifi)]
	[InlineData(NetworkReachability.ReachableViaCarrierDataNetwork, NetWorkState.DataNetwork)]
	[InlineData(NetworkReachability.NotReachable, NetWorkState.UnReachable)]
	public void GetStateFollowsReachability(NetworkReachability reach, NetWorkState state) {
		Application.internetReachability = reach;
		Assert.Equal(state, host.Lay<NetState>().GetState());
	}

	[Fact]
	public void OfflineShowsNoticeInsteadOfRewardAndCloses() {
		Application.internetReachability = NetworkReachability.NotReachable;
		BackNames b = Name("Ann");
		// Offline, the notice comes to the origin instead of the reward. A month after the stored
		// one, the next garage opening does the same.
		Assert.Equal(Vector3.zero, b.meiwang.transform.localPosition);
		Assert.Equal(new Vector3(0, 10000, 0), b.jiangli.transform.localPosition);
		Run("scene");
		player.Getyue = player.yue + 1;
		InitUI ui = host.Lay<InitUI>();
		Assert.Equal(Vector3.zero, ui.meiwang.transform.localPosition);
		Assert.Equal(new Vector3(0, 10000, 0), ui.jiangli.transform.localPosition);
		Run("Wuwangluo.OnWuwangluoClose");
		Assert.Equal(new Vector3(0, -10000, 0), host.Lay<Wuwangluo>().panel.transform.localPosition);
	}

	[Fact]
	public void TestAudioSetsTodayOfUtcPlus8FromDateServer() {
		var before = System.Net.Http.HttpClient.DefaultProxy;
		NetTime time;
		try {
			int port = DateServer.Start(0);
			// Each WWW builds its own HttpClient with no handler, and such a client uses
			// HttpClient.DefaultProxy. Setting it here therefore sends the request to the local
			// date server.
			System.Net.Http.HttpClient.DefaultProxy = new System.Net.WebProxy("http://127.0.0.1:" + port);
			Run("TestAudio", "wait:2");
			// A failed request ends quietly and leaves no date.
			var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			// Starting and then stopping a listener yields a loopback port that nothing answers
			// on, so the next request fails to connect.
			closed.Start();
			System.Net.Http.HttpClient.DefaultProxy = new System.Net.WebProxy("http://" + closed.LocalEndpoint);
			closed.Stop();
			time = UnityEngine.Object.FindObjectOfType<TestAudio>().net_time;
			time.GetBeiJingTime();
			Run("wait:2");
		} finally {
			System.Net.Http.HttpClient.DefaultProxy = before;
		}
		Assert.Empty(Engine.Errors);
		Assert.Equal((0, 0), (time.GetMonth(), time.GetDay()));
		// Player's date is today's month and day at UTC+8, set by the first request, the one that
		// succeeded.
		DateTime today = DateTime.UtcNow.AddHours(8);
		Assert.Equal(today.Month, player.Getyue);
		Assert.Equal(today.Day, player.GetTian);
	}
}
