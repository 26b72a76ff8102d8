/*
 * Runs races through TrackManager and RaceCount host steps under three rules: gold in RaceTests,
 * drift and barricades in the two classes below. The track, ui and aiCars properties fetch the
 * scripts and AI car transforms again at each use. Each race ends with RaceOver:0, and the tests
 * then check the win or lose panel, the star and gold labels and Player's level record.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : SceneTest {
	TrackManager track { get { return host.Lay<TrackManager>(); } }
	RaceUI ui { get { return host.Lay<RaceUI>(); } }
	Transform[] aiCars { get { return track.GetAICars().Cast<Transform>().ToArray(); } }

	[Fact]
	public void LevelRaceWithGoldRuleWinsThreeStarsPaysGoldAndUnlocksNextLevel() {
		Run("TrackManager");
		Car car = track._PlayerCar.GetComponent<Car>();
		CarInitData saved = player._Car6;
		Assert.True(track._PlayerCar.activeInHierarchy);
		Assert.Equal("Player", track._PlayerCar.tag);
		// The player car's stats come from the saved _Car6, with the saved top speed divided by 5.
		Assert.Equal(new[] { saved.nMaxjiasu / 5f, saved.nJiasu, saved.nDanQiTime, saved.nDaoDanTime }, new[] { car._maxSpeed, car._acceleration, car._no2Time, car._missleTime });
		Assert.Equal("法拉利", car._carName);
		CarAIAgent[] agents = track.GetComponentsInChildren<CarAIAgent>();
		Assert.NotEmpty(agents);
		Assert.Equal(agents.Select(a => a._maxSpeed), aiCars.Select(t => t.GetComponent<Car>()._maxSpeed));
		Assert.All(aiCars, t => Assert.Equal("AICar", t.tag));
		Assert.False(track._PlayerCar.GetComponent<CarControl>().enabled);

		Run("TrackManager.RaceStart", "TrackManager.StartCarRun", "TrackManager.AddGold:500", "wait:3");
		Assert.True(track._IsStarted);
		Assert.True(track._PlayerCar.GetComponent<CarControl>().enabled);
		Assert.All(aiCars, t => Assert.True(t.GetComponent<CarAI>().enabled && t.GetComponent<CarControl>().enabled));
		Assert.Equal("500", ui._raceGoldLabel.text);

		Run("TrackManager.RaceOver:0");
		Assert.Equal(Vector3.zero, ui._winPanel.transform.localPosition);
		Assert.NotEqual(Vector3.zero, ui._losePanel.transform.localPosition);
		// The race took 3.0 s. The 500 picked up and the 1500 beside it make the 2000 paid, so
		// 20000 becomes 22000.
		Assert.Equal(new[] { "3.0", "500", "1500", "2000", "3" }, new[] { ui._timeLabel.text, ui._goldLabel.text, ui._gold1Label.text, ui._gold2Label.text, ui._starLabel.text });
		Assert.Equal(22000, player._gold);
		Assert.Equal(3, player.player_guanka[0].guanka_level);
		Assert.True(player._suo2);
		Assert.False(track._PlayerCar.GetComponent<CarControl>().enabled);
		// At the end the player car is handed to CarAI, with its control and engine sound off.
		Assert.True(track._PlayerCar.GetComponent<CarAI>().enabled);
		Assert.False(track._PlayerCar.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ChallengeRaceSpawnsRivalsAndPays5000PerStar() {
		Run("PlayerChallengeInIt", "scene");
		Assert.False(player.Code);
		PlayerChallenges[] rivals = player.PlayerChallenge_CarArray.Cast<PlayerChallenges>().ToArray();
		Run("TrackManager");
		// Each AI car carries its rival's name in a label and the rival's top speed divided by 5.
		Assert.Equal(rivals.Select(r => r.PlayerName), aiCars.Select(t => t.GetComponentInChildren<UILabel>().text));
		Assert.Equal(rivals.Select(r => r.PlayerMaxjiasu / 5f), aiCars.Select(t => t.GetComponent<Car>()._maxSpeed));
		Assert.All(aiCars, t => Assert.NotNull(t.GetComponent<PlayerAI_No2>()));

		Run("TrackManager.RaceStart", "TrackManager.AddGold:500", "wait:1", "TrackManager.RaceOver:0");
		// The 15000 matches three stars at 5000 each, and the 20000 start rises by exactly that to
		// 35000. The rival list is emptied and the level's stars stay at 0.
		Assert.Equal("15000", ui._gold2Label.text);
		Assert.Equal(35000, player._gold);
		Assert.Empty(player.PlayerChallenge_CarArray);
		Assert.Equal(0, player.player_guanka[0].guanka_level);
	}

	[Fact]
	public void PlaceCountsOnlyAiCarsThatHaveGoneFurther() {
		player.SetPlayerCarId(1001);	// a saved game: the per-second count runs only once found
		Run("TrackManager", "TrackManager.RaceStart");
		track._PlayerCar.GetComponent<CarPathRecord>()._distance = 100f;
		float[] distances = { 150f, 100f, 50f };
		for (int i = 0; i < 3; i++) aiCars[i].GetComponent<CarPathRecord>()._distance = distances[i];
		// Place is one plus the AI cars strictly further along than the player's 100. Only 150
		// counts and the tie at 100 does not, giving 2. Raising that car to 101 gives 3.
		Run("wait:1.1");
		Assert.Equal("2", ui._noLabel.text);
		aiCars[1].GetComponent<CarPathRecord>()._distance = 101f;
		Run("wait:1");
		Assert.Equal("3", ui._noLabel.text);
	}

	[Fact]
	public void NearestCarIsTheClosestAheadWithin300() {
		Run("TrackManager");
		Transform reference = new GameObject("Reference").transform;
		reference.position = new Vector3(0f, 0f, 10f);
		Transform behind = aiCars[0], ahead = aiCars[1], beside = aiCars[2];
		behind.position = new Vector3(0f, 0f, 8f);
		ahead.position = new Vector3(0f, 0f, 30f);
		beside.position = new Vector3(5f, 0f, 10.5f);	// 84 degrees off, closer than the one ahead
		// Facing +z from z 10, the car at z 30 is picked. Once it is 300 away, none is. Turned
		// round, the car at z 8, 2 behind, is found.
		Assert.Same(ahead, track.getNestCar(reference));
		Assert.Same(ahead, track.getNestCar(beside));	// a car of the race is not its own nearest
		ahead.position = new Vector3(0f, 0f, 310f);
		Assert.Null(track.getNestCar(reference));
		reference.rotation = Quaternion.Euler(0f, 180f, 0f);
		Assert.Same(behind, track.getNestCar(reference));
	}
}

public class RaceDriftTests : SceneTest {
	public RaceDriftTests() : base("Rule_Drift") { }

	[Theory]
	[InlineData("50", "0")]
	[InlineData("50.5", "1")]
	[InlineData("60", "1")]
	[InlineData("80", "2")]
	[InlineData("80.5", "3")]
	public void DriftNeedsMoreThanEachBand(string drift, string stars) {
		// Stars follow the middle recording: more than 50 gives one, 80 gives two and 80.5 gives
		// three, so the top band needs more than 80. The 10 and 20 around it stay below every
		// band.
		Run("TrackManager", "RaceCount.RecordDrift:10", "RaceCount.RecordDrift:" + drift, "RaceCount.RecordDrift:20", "TrackManager.RaceOver:0");
		Assert.Equal(stars, host.Lay<RaceUI>()._starLabel.text);
	}
}

public class RaceBarricadeTests : SceneTest {
	public RaceBarricadeTests() : base("Rule_Barricade") { }

	[Theory]
	[InlineData(9, 3)]
	[InlineData(10, 2)]
	[InlineData(19, 2)]
	[InlineData(20, 1)]
	[InlineData(29, 1)]
	public void BarricadesMustStayUnderEachBand(int count, int stars) {
		// Fewer than 10 barricades give three stars, fewer than 20 give two and fewer than 30 give
		// one. The same count is stored as the level's stars.
		Run("TrackManager", "RaceCount.BarricadeCount=" + count, "TrackManager.RaceOver:0");
		Assert.Equal(stars.ToString(), host.Lay<RaceUI>()._starLabel.text);
		Assert.Equal(stars, player.player_guanka[0].guanka_level);
	}

	[Fact]
	public void ThirtyBarricadesLoseTheRace() {
		Run("TrackManager", "TrackManager.AddGold:200", "RaceCount.BarricadeCount=30", "TrackManager.RaceOver:0");
		RaceUI ui = host.Lay<RaceUI>();
		Assert.Equal(Vector3.zero, ui._losePanel.transform.localPosition);
		Assert.NotEqual(Vector3.zero, ui._winPanel.transform.localPosition);
		Assert.Equal("0", ui._starLabel.text);
		// A loss counts one failure, keeps car 1004 selected and unlocks nothing.
		Assert.Equal(1, player.shibai);
		Assert.Equal(1004, player.Id);
		Assert.Equal(20200, player._gold);	// the gold picked up is still paid
		Assert.Equal(0, player.player_guanka[0].guanka_level);
		Assert.False(player._suo2);
	}
}
