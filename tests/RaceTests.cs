/*
 * Plays whole races. Race starts a Game on the given prefs, presses a mode button at once and
 * waits 0.1 s so that the race level runs. Checks read static game state (PlayerControll on the
 * object named Car, the gamemanager and powerUpsTrigger statics), objects found live in
 * Engine.objects, materials from Resources, prefs and the printed screen. Commands such as wait,
 * touch, hit, swipe and page drive time and contact through the host. Several tests also require
 * Engine.errors to stay 0 across the whole run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	/// <summary>
	/// Coordinates of the race's pause button, the pause panel's resume button and the two song
	/// buttons.
	/// </summary>
	const string PauseButton = "tap 0.92 0.12", Resume = "tap 0.5 0.45", NextSong = "tap 0.33 0.76", PreviousSong = "tap 0.12 0.76";

	/// <summary>Starts a race from the mode panel, on the map that NoOfLanes in the prefs names.</summary>
	static Game Race(string mode, params string[] prefs)
	{
		var game = new Game(prefs);
		// The 0.1 s wait lets the race level start before a test reads it.
		game.Play("press " + mode, "wait 0.1");
		return game;
	}

	/// <summary>
	/// Looked up by name on each use, so Car and Player follow whatever object holds the name after
	/// a level load.
	/// </summary>
	static GameObject Car { get { return GameObject.Find("Car"); } }

	static PlayerControll Player { get { return Car.GetComponent<PlayerControll>(); } }

	/// <summary>
	/// Matches any part of the name and keeps only objects active in the hierarchy, so switched-off
	/// pieces are not counted.
	/// </summary>
	static GameObject[] Live(string word) { return Engine.objects.Where(go => go.name.Contains(word) && go.activeInHierarchy).ToArray(); }

	[Fact]
	public void ARaceStartsFromThePrefsWithAnUnfinishedGoalAndResetCounters()
	{
		// A coinsInc left at 7 must be cleared by the race start, since the coin counter must show
		// 0.
		powerUpsTrigger.coinsInc = 7;
		// NoOfLanes=1 gives threeLane, and with 0stage0 to 0stage8 marked done, the goal chosen is
		// destroyVehiclesShield.
		var game = Race("TwoWay", "NoOfLanes=1", "EnableCar=2", "0stage0=1", "0stage1=1", "0stage2=1", "0stage3=1", "0stage4=1", "0stage5=1", "0stage6=1", "0stage7=1", "0stage8=1");
		Assert.Equal(PlayerControll.NoOfLane.threeLane, Player.noOfLanes);
		Assert.True(Player.twoWay);
		Assert.Equal(gamemanager.enStageLevel.destroyVehiclesShield, gamemanager.stageLevel);
		string screen = game.Play();
		// That goal shows a target of 3 and 24 seconds on the clock.
		Assert.Contains("TextField scoreStyle \"0 / 3\"", screen);
		Assert.Contains("TextField timeStyle \"24''\"", screen);
		Assert.Contains("TextField coinStyle \"0\"", screen);
		Assert.Contains("showing car2;", screen);
		SingleLineTraffic[] lanes = Car.GetComponents<SingleLineTraffic>();
		// Four lane spawners: three on and the fourth off, since this map has three lanes.
		Assert.Equal(new[] { true, true, true, false }, lanes.Select(l => l.enabled));
		// With TwoWay chosen, only the third lane runs reversed.
		Assert.Equal(new[] { false, false, true }, lanes.Take(3).Select(l => l.reverse));
		// The shared road material gets the texture named for this map.
		Assert.Equal("road texture 3 t", Resources.Load<Material>("Material/road texture").mainTexture.name);
		Assert.Equal(8, Live("Track").Length);
		// The engine sound is absent on the first screen and is heard two seconds later.
		Assert.DoesNotContain("engine", screen);
		Assert.Contains("engine", game.Play("wait 2"));
		Assert.Equal(0, Engine.errors);
	}

	/// <summary>
	/// Each move is a swipe and the car's x after two seconds, to one decimal. A swipe past the
	/// edge lane leaves x as it was: with NoOfLanes=0, two lefts from 3 go to -3 and stay there.
	/// The lanes are -3 and 3 for NoOfLanes 0, -4, 0 and 4 for 1, and -5.5, -2, 2 and 5.5 for 2.
	/// </summary>
	[Theory]
	[InlineData(0, "right:3 left:-3 left:-3")]
	[InlineData(1, "left:-4 left:-4 right:0 right:4 right:4")]
	[InlineData(2, "left:-2 left:-5.5 left:-5.5 right:-2 right:2 right:5.5 right:5.5 left:2")]
	public void SwipesMoveTheCarBetweenTheMapsLanesAndTheCameraFollows(int lanes, string moves)
	{
		var game = Race("OneWay", "NoOfLanes=" + lanes);
		game.Play("wait 3");
		// After three seconds the car has reached a speed between 115 and 116.
		Assert.InRange(Player.speed, 115, 116);
		Material road = Resources.Load<Material>("Material/road texture");
		float offset = road.mainTextureOffset.x;
		game.Play("wait 0.1");
		// The road texture's x offset must change as the race runs.
		Assert.NotEqual(offset, road.mainTextureOffset.x);
		foreach(string move in moves.Split(' '))
		{
			game.Play("swipe " + move.Split(':')[0], "wait 2");
			Assert.Equal(float.Parse(move.Split(':')[1]), Car.transform.position.x, 1);
		}
		Transform camera = GameObject.Find("Main Camera").transform;
		// The camera stays 5 to 50 behind the car and within 3 of it sideways.
		Assert.InRange(Car.transform.position.z - camera.position.z, 5, 50);
		Assert.InRange(camera.position.x, Car.transform.position.x - 3, Car.transform.position.x + 3);
	}

	[Fact]
	public void EachTrackTriggerPutsAFreePieceFurtherAheadAndPiecesBehindAreFreed()
	{
		var game = Race("OneWay");
		game.Play("touch Track");
		game.Play("touch Track");
		Trackscript[] placed = Live("Track").Select(t => t.GetComponent<Trackscript>()).Where(t => t.isUsed).ToArray();
		// Two touches place two pieces at z 715.5 and 954, which are 238.5 apart.
		Assert.Equal(new[] { 715.5f, 954f }, placed.Select(t => t.transform.position.z).OrderBy(z => z));
		game.Play("wait 14");
		// 954 + 477 is two piece lengths past the second one; by then both pieces must be free
		// again.
		Assert.True(Car.transform.position.z > 954 + 477);
		Assert.DoesNotContain(placed, t => t.isUsed);
	}

	[Fact]
	public void TrafficComesInEachLaneOncomingAtHalfSpeedAndIsPaidAndRemovedWhenPassed()
	{
		float coins = gamemanager.coins;
		var game = Race("TwoWay", "NoOfLanes=2");
		game.Play("wait 5");
		AlwaysForward[] traffic = Live("traf_").Select(t => t.GetComponent<AlwaysForward>()).ToArray();
		// With NoOfLanes=2 in TwoWay, traffic fills all four lanes.
		Assert.Equal(new[] { -5.5f, -2f, 2f, 5.5f }, traffic.Select(t => t.transform.position.x).Distinct().OrderBy(x => x));
		// Lanes at positive x are the reversed ones, and they move at 30 against 60.
		Assert.All(traffic, t => Assert.Equal(t.transform.position.x > 0, t.reverse));
		Assert.All(traffic, t => Assert.Equal(t.reverse ? 30 : 60, t.Speed));
		// Nothing stays more than 100 behind the car, so passed traffic has been removed.
		Assert.All(traffic, t => Assert.True(t.transform.position.z > Car.transform.position.z - 100));
		// gamemanager.coins must grow as traffic is passed.
		Assert.True(gamemanager.coins > coins);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TrafficKeepsComingOnceTheSpacingHasShrunkToItsLeast()
	{
		var game = Race("OneWay");
		// The script's own default spacing of 10, so that it has shrunk to its least after 100 s, not 550 s.
		foreach(SingleLineTraffic lane in Car.GetComponents<SingleLineTraffic>())
			lane.duration = 10;
		// A Track touch every 2.1 s keeps road ahead until 110 s of level time.
		while(Time.timeSinceLevelLoad < 110)
			game.Play("touch Track", "wait 2.1");
		GameObject[] before = Live("traf_");
		game.Play("wait 1");
		Assert.False(gamemanager.gamefailed);
		// Only cars that appear in the last second are compared; with no NoOfLanes they must come
		// in both lanes, -3 and 3.
		Assert.Equal(new[] { -3f, 3f }, Live("traf_").Except(before).Select(t => t.transform.position.x).Distinct().OrderBy(x => x));
	}

	[Fact]
	public void AHitSlowsTheCarWithAHornUnlessAPowerUpKnocksTheTrafficAway()
	{
		var game = Race("OneWay", "NoOfLanes=1");
		// A front hit sounds the horn once and drops the speed to 3.
		Assert.Contains("once: horn", game.Play("wait 3", "hit front"));
		Assert.Equal(3, Player.speed);
		game.Play("hit back");
		// A hit from behind leaves 51.
		Assert.Equal(51, Player.speed);
		game.Play("wait 7", "touch shield");
		Assert.True(powerUpsTrigger.shield);
		int knocked = powerUpsTrigger.shieldInc + powerUpsTrigger.policeCar;
		// With the shield on, a front hit knocks the car away and keeps the speed between 100 and
		// 116.
		Assert.Contains("knocked away", game.Play("hit front"));
		Assert.InRange(Player.speed, 100, 116);
		// The knock must add exactly one to shieldInc plus policeCar.
		Assert.Equal(knocked + 1, powerUpsTrigger.shieldInc + powerUpsTrigger.policeCar);
	}

	[Theory]
	[InlineData("traf_car", false)]
	[InlineData("traf_police", true)]
	public void PoliceHitsAreCountedApart(string name, bool police)
	{
		var game = Race("OneWay");
		game.Play("wait 3");
		// All three power-ups are set at once, so one collision shows every counter it touches.
		powerUpsTrigger.turbo = powerUpsTrigger.shield = powerUpsTrigger.truck = true;
		// The one with no parent is a whole car rather than one of its parts.
		GameObject other = Live(name).First(go => go.transform.parent == null);
		Collider part = other.transform.FindChild("Front particle").GetComponent<Collider>();
		// The message goes to the other car as if the engine had reported the hit, with the
		// contact on its Front particle collider.
		Engine.Message(other, "OnCollisionEnter", new Collision { collider = Car.GetComponent<Collider>(), contacts = new[] { new ContactPoint { thisCollider = part } } });
		Assert.Equal(police ? 0 : 1, powerUpsTrigger.turboInc);
		Assert.Equal(police ? 0 : 1, powerUpsTrigger.shieldInc);
		Assert.Equal(police ? 0 : 1, powerUpsTrigger.truckHitCars);
		// A regular car adds 1 to turboInc, shieldInc and truckHitCars. A police car adds only 2
		// to policeCar and 1 to truchHitPolice.
		Assert.Equal(police ? 2 : 0, powerUpsTrigger.policeCar);
		Assert.Equal(police ? 1 : 0, powerUpsTrigger.truchHitPolice);
		Assert.False(other.GetComponent<Collider>().enabled);
		Assert.False(part.enabled);
	}

	[Theory]
	[InlineData(0, new[] { -2f, 2 })]
	[InlineData(1, new[] { -4f, 0, 4 })]
	[InlineData(2, new[] { -5f, -2.5f, 0, 2.5f, 5 })]
	public void PowerUpsAppearAheadInTheMapsLanesAndGoOnceBehind(int lanes, float[] xs)
	{
		// xs are the lane positions of each map, where power-ups must sit.
		var game = Race("Timebeat", "NoOfLanes=" + lanes);
		game.Play("wait 14");
		GameObject[] turbos = Live("turbo(Clone)");
		game.Play("wait 2");
		// The bigfoot truck came at 13 s; the turbo still comes every 5 s.
		Assert.NotEmpty(Live("turbo(Clone)").Except(turbos));
		game.Play("wait 14");
		foreach(string kind in "magnet turbo shield money BigCoin bon_bigfoot bonus_time".Split(' '))
			Assert.NotEmpty(Live(kind + "(Clone)"));
		// Every power-up and every bon_ object must sit exactly on one of those x values.
		Assert.All(Live("(Clone)").Where(go => go.GetComponent<powerUpsScript>() != null || go.name.StartsWith("bon_")), go => Assert.Contains(go.transform.position.x, xs));
		// None may lie more than 3 behind the car, so power-ups left behind are gone.
		Assert.All(Live("(Clone)").Where(go => go.GetComponent<powerUpsScript>() != null), go => Assert.InRange(go.transform.position.z - Car.transform.position.z, -3, 2000));
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void CoinsCountAndMagnetAndShieldLastFiveSeconds()
	{
		var game = Race("OneWay");
		// One of each, touched after 14 s, when all of them have come.
		game.Play("wait 14", "touch money", "touch big_coin", "touch magnet", "touch shield");
		Assert.Equal(1, powerUpsTrigger.coinsInc);
		Assert.Equal(1, powerUpsTrigger.bigCoinsInc);
		Assert.True(powerUpsTrigger.magnet && powerUpsTrigger.shield);
		// No bonus_time in OneWay.
		Assert.Empty(Live("bonus_time"));
		GameObject coin = Live("money(Clone)").First();
		Vector3 before = coin.transform.position;
		Assert.Contains("showing MagnetFx ShieldFx car0;", game.Play("wait 1"));
		// Within one second the magnet moves a coin more than 40 from where it was.
		Assert.True(Vector3.Distance(coin.transform.position, before) > 40);
		game.Play("wait 4");
		// Five seconds after the touch, magnet and shield are both off, and the car shows without
		// their effects.
		Assert.False(powerUpsTrigger.magnet || powerUpsTrigger.shield);
		Assert.Contains("showing car0;", game.Play());
	}

	[Fact]
	public void TheThirdTurboGivesTurboSpeedForTenSecondsAndLightsTheLamps()
	{
		var game = Race("Timebeat");
		// n lamp images split the screen into n + 1 pieces, so this counts lit turboOn lamps: one
		// after the first touch.
		Assert.Equal(1, game.Play("wait 6", "touch turbo").Split("Texture turboOn").Length - 1);
		Assert.Equal(2, game.Play("wait 5", "touch turbo").Split("Texture turboOn").Length - 1);
		// Two turbos light two lamps but do not start turbo.
		Assert.False(powerUpsTrigger.turbo);
		game.Play("wait 8", "touch turbo");
		Assert.True(powerUpsTrigger.turbo);
		Assert.Equal(3, game.Play().Split("Texture turboOn").Length - 1);
		// The third turbo starts turbo at speed 170.
		Assert.Equal(170, Player.speed);
		game.Play("wait 9.9");
		Assert.True(powerUpsTrigger.turbo);
		game.Play("wait 0.2");
		// Turbo lasts ten seconds: it is still on at 9.9 and off at 10.1.
		Assert.False(powerUpsTrigger.turbo);
		Assert.Equal(0, powerUpsTrigger.turboCount);
		// Afterwards the count is back to 0 and speed settles between 125 and 127.
		Assert.InRange(Player.speed, 125, 127);
	}

	[Fact]
	public void TheBigfootTruckBlinksUntilItEnds()
	{
		var game = Race("Timebeat", "EnableCar=1");
		game.Play("wait 14", "touch bon_bigfoot");
		Assert.True(powerUpsTrigger.truck);
		// After the pickup the car shows the bigfoot, then car1 0.3 s later, so the two alternate.
		Assert.Contains("showing bigfoot;", game.Play("wait 0.1"));
		Assert.Contains("showing car1;", game.Play("wait 0.3"));
		Assert.Contains("showing bigfoot;", game.Play("wait 5"));
		game.Play("wait 10");
		Assert.False(powerUpsTrigger.truck);
		// When the truck ends, the blink script is off and car1 stays.
		Assert.False(Car.GetComponent<BlinkStartScript>().enabled);
		Assert.Contains("showing car1;", game.Play());
	}

	[Fact]
	public void EveryEleventhTrackRenewsTheTimeLessAsTheRaceGoesOnAndShowsTheDistance()
	{
		var game = Race("OneWay");
		for(int i = 0; i < 10; i++)
			game.Play("touch Track", "wait 2");
		// Ten touches 2 s apart run the 24'' clock down to 4''.
		Assert.Contains("TextField timeStyle \"4''\"", game.Play());
		game.Play("touch Track");
		float now = Time.timeSinceLevelLoad;
		// The eleventh touch renews the clock to 25 minus now/100; at about 20.1 s that is
		// (int)24.8, which is 24.
		Assert.Contains("TextField timeStyle \"" + (int)(25 - now / 100) + "''\"", game.Play());
		// The distance text lies within 5 below distanceCovered.
		Assert.InRange(int.Parse(Live("DistanceText").Single().GetComponent<TextMesh>().text), powerUpsTrigger.distanceCovered - 5, powerUpsTrigger.distanceCovered);
		float y = Live("DistanceText").Single().transform.position.y;
		game.Play("wait 1");
		// The distance text must rise over the next second.
		Assert.True(Live("DistanceText").Single().transform.position.y > y);
	}

	[Fact]
	public void TimeBeatKeepsOneHundredSecondCount()
	{
		var game = Race("Timebeat");
		// Time Beat starts at 99''.
		Assert.Contains("TextField timeStyle \"99''\"", game.Play());
		for(int i = 0; i < 11; i++)
			game.Play("touch Track", "wait 2");
		// 11 touches 2 s apart give 99 - 22 = 77, so no track renews this clock.
		Assert.Contains("TextField timeStyle \"77''\"", game.Play());
	}

	[Theory]
	[InlineData("OneWay", 100)]
	[InlineData("TwoWay", 200)]
	public void TimeOutFailsTheRaceBanksTheCoinsAndStopsTheCar(string mode, int banked)
	{
		// Two rows: a money pickup banks 100 in OneWay and 200 in TwoWay.
		var game = Race(mode, "TotalCoins=100");
		game.Play("wait 3", "touch money", "wait 20");
		// The 24'' clock has not run out at 23 s, and it has at 25.2 s.
		Assert.False(gamemanager.gamefailed);
		game.Play("wait 2.2");
		Assert.True(gamemanager.gamefailed);
		// A hundredth of the banked amount reaches TotalCoins: 100 + 100 / 100 = 101 in OneWay, or
		// 102 in TwoWay.
		Assert.Equal(100 + banked / 100, Game.Pref("TotalCoins"));
		// The car still moves at the moment of failing, then stops within five seconds, after
		// which time is frozen.
		Assert.True(Player.speed > 0);
		string screen = game.Play("wait 5");
		Assert.Equal(0, Player.speed);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Texture gameOver", screen);
		// Five more seconds must not bank the coins a second time.
		Assert.Equal(100 + banked / 100, Game.Pref("TotalCoins"));
		// This tap on the game-over screen restarts the race level.
		game.Play("tap 0.75 0.556");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("TextField timeStyle", game.Play("wait 0.1"));
		// This tap goes back to the menu and restores timeScale to 1.
		game.Play("wait 30", "tap 0.3 0.556");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("ConsoliAds.ShowAd 0", game.output.ToString());
	}

	[Fact]
	public void TheLevelsLastGoalRaisesTheLevelAndTheNextRaceStarts()
	{
		var game = Race("OneWay", "stage=9", "0stage0=1", "0stage1=1", "0stage2=1", "0stage4=1", "0stage5=1", "0stage6=1", "0stage7=1", "0stage8=1", "0stage9=1");
		// With stage=9 and only 0stage3 open, the goal needs 2000, not reached by 10 s but reached
		// by 20 s.
		Assert.Contains("TextField scoreStyle \"0 / 2000\"", game.Play());
		Assert.DoesNotContain("Goal Accomplished", game.Play("wait 10"));
		Assert.Contains("Goal Accomplished", game.Play("wait 10"));
		// Reaching it marks 0stage3, raises ExperirnceLevel to 1, resets stage to 0 and reports
		// the level achievement.
		Assert.Equal(1, Game.Pref("0stage3"));
		Assert.Equal(1, Game.Pref("ExperirnceLevel"));
		Assert.Equal(0, Game.Pref("stage"));
		Assert.Contains("Social.ReportProgress ACHIEVEMENT_ID_LEVEL_1 100", game.output.ToString());
		game.Play("wait 10", "tap 0.75 0.556", "wait 0.1");
		// The next race starts with the 24'' clock.
		Assert.Contains("TextField timeStyle \"24''\"", game.Play());
	}

	[Fact]
	public void AGoalCountsItsStageOnce()
	{
		var game = Race("OneWay", "stage=4", "0stage0=1", "0stage1=1", "0stage2=1", "0stage4=1", "0stage5=1", "0stage6=1", "0stage7=1", "0stage8=1", "0stage9=1");
		game.Play("wait 24");
		// Starting from stage=4, whose goal is already marked done, stage moves on to 5 while
		// ExperirnceLevel stays 0.
		Assert.Equal(5, Game.Pref("stage"));
		Assert.Equal(0, Game.Pref("ExperirnceLevel"));
	}

	[Fact]
	public void PauseStopsTheRaceAndItsPanelResumesGoesHomeOrRestarts()
	{
		var game = Race("OneWay");
		string screen = game.Play("wait 1", PauseButton);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Button resumeBtn", screen);
		// Ad 2 must be followed directly by the banner line.
		Assert.Contains("ConsoliAds.ShowAd 2\nConsoliAds.showAdmobBanner", game.output.ToString());
		float z = Car.transform.position.z;
		game.Play("wait 1");
		// While paused, the car does not move.
		Assert.Equal(z, Car.transform.position.z);
		screen = game.Play(Resume, "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("Button NextBtnTex", screen);
		Assert.True(Car.transform.position.z > z);
		// This tap restarts the race, shown by timeScale 1 and a fresh 24'' clock.
		game.Play(PauseButton, "tap 0.75 0.6", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("TextField timeStyle \"24''\"", game.Play());
		// Escape toggles pause, and resuming this way brings the volume back to 1.
		game.Play("key escape");
		Assert.True(gamemanager.gamepaused);
		game.Play("key escape");
		Assert.False(gamemanager.gamepaused);
		Assert.Equal(1, AudioListener.volume);
		// This tap on the pause panel goes back to the menu level.
		game.Play(PauseButton, "tap 0.25 0.6");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TheHudShowsCoinsAndDistance()
	{
		var game = Race("OneWay");
		string screen = game.Play("wait 3", "touch money");
		Assert.Contains("TextField coinStyle \"1\"", screen);
		// The distance shows the car's whole z followed by '+'.
		Assert.Contains("TextField distanceStyle \"" + (int)Car.transform.position.z + "+\"", screen);
		// Three unlit turbo lamps show before any turbo.
		Assert.Equal(3, screen.Split("Texture turboOff").Length - 1);
	}

	[Fact]
	public void SongsPlayInTurnAndTheButtonsChangeThemAndTheHornSounds()
	{
		var game = Race("Timebeat");
		// song1 plays from the start, with the horn and later the engine alongside it.
		Assert.Contains("plays: song1 bus horn", game.Play());
		Assert.Contains("plays: song1 engine", game.Play("wait 2"));
		Assert.Contains("plays: song1 engine bus horn", game.Play("wait 6.6"));
		// song2 follows by itself once song1 ends.
		Assert.Contains("plays: song2", game.Play("wait 22"));
		Assert.Contains("plays: song3", game.Play(NextSong, "wait 0.1"));
		Assert.Contains("plays: song2", game.Play(PreviousSong, "wait 0.1"));
		// Songs also run on in turn after the buttons are used.
		Assert.Contains("plays: song3", game.Play("wait 30"));
		// After song3 the order wraps back to song1.
		Assert.Contains("plays: song1", game.Play("wait 30"));
		Assert.Contains("plays: song2", game.Play(NextSong, "wait 0.1"));
	}

	[Fact]
	public void LeavingOrPausingTheRaceSchedulesTheReminder()
	{
		var game = Race("OneWay");
		game.Play("pause");
		Assert.Contains("LocalNotification 1 in 7200 s", game.output.ToString());
		// Run gives false for quit, and the reminder is scheduled a second time on leaving.
		Assert.False(game.host.Run("quit"));
		Assert.Equal(2, game.output.ToString().Split("LocalNotification 1 in 7200 s").Length - 1);
	}
}
