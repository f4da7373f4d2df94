/*
 * Drives the main menu through Game, which writes the given key=value lines into a fresh
 * PlayerPrefs file and starts a host on it, then checks three kinds of result: the screen text the
 * host prints, prefs read back with Game.Pref, and console lines the game writes into the captured
 * output. Taps go by coordinates and presses by button name. Each test builds its own Game, and a
 * second Host on the same prefs file stands for the next start of the app. Static state such as
 * AudioListener.volume and Application.loadedLevel is read straight after the commands.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Coordinates for the host's tap command; as the tests below show, Play opens the map list and
	/// Sound flips the sound button.
	/// </summary>
	const string Play = "tap 0.8 0.56", Sound = "tap 0.08 0.8";

	[Fact]
	public void OpeningTheMenuActivatesPlayGamesShowsTheBannerAndMarksTheMaps()
	{
		// Before any command the start itself must already have printed the Play Games and banner
		// calls.
		var game = new Game("soundOff=1", "ExperirnceLevel=15", "UnlockScene3=1");
		Assert.Contains("PlayGamesPlatform.Activate", game.output.ToString());
		Assert.Contains("ConsoliAds.showAdmobBanner", game.output.ToString());
		// Play with no commands only returns the current screen, so this sees the sound state the
		// start read from soundOff=1.
		Assert.Contains("Button soundBtn Sound_off", game.Play());
		Assert.Equal(0, AudioListener.volume);
		string screen = game.Play(Play);
		// The screen indents nested items. At ExperirnceLevel 15, only Map3, whose UnlockScene3 is
		// set, shows the unlocked image. Map2 and Map4 stay locked, and Map4's title names the
		// level it asks for, 23.
		Assert.Contains("Map2 image 2_locked\n        Title\n      Map3 image 3_unlocked\n        Title\n      Map4 image 4_locked\n        Title\n        Level \"Level 23\"", screen);
	}

	[Fact]
	public void PlayOpensTheMapListWithBothCountersAndHidesExit()
	{
		// Both counters show the prefs as they are, with no formatting such as thousands
		// separators.
		string screen = new Game("TotalCoins=1234", "TotalDaimonds=56").Play(Play);
		Assert.Contains("Label coinStyle \"1234\"", screen);
		Assert.Contains("Label daimondStyle \"56\"", screen);
		Assert.Contains("MapButtons", screen);
		// Exit belongs to the first panel only; BackButtonsBringBackThePanelBefore sees it come
		// back after mapback.
		Assert.DoesNotContain("Exit", screen);
	}

	[Fact]
	public void TheSoundButtonFlipsTheSoundAndTheNextStartKeepsIt()
	{
		var game = new Game();
		Assert.Contains("Button soundBtn Sound_off", game.Play(Sound));
		Assert.Equal(1, Game.Pref("soundOff"));
		Assert.Equal(0, AudioListener.volume);
		// The second Host on the same file stands for the next start. It must read soundOff=1 back
		// and silence the listener again before any tap.
		new Host(game.prefsFile);
		Assert.Contains("Button soundBtn Sound_off", Host.Show());
		Assert.Equal(0, AudioListener.volume);
		// A second tap must store 0 and restore volume 1, so the button toggles rather than only
		// switching off.
		Assert.Contains("Button soundBtn Sound_on", game.Play(Sound));
		Assert.Equal(0, Game.Pref("soundOff"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void MoreGamesOpensTheStore()
	{
		var game = new Game();
		game.Play("tap 0.7 0.7");
		// OpenURL only prints in these stubs, so the store link is checked in the captured output.
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer", game.output.ToString());
	}

	[Fact]
	public void TheCarPickerFollowsThePageAndTakesAnUnlockedCar()
	{
		// Car2 is bought and Car3 is not, so one page can be chosen and the other must refuse.
		var game = new Game("Car2=1", "Car3=0");
		string screen = game.Play("press Cars", "page 3", "wait 3");
		// The showroom camera's x and the enlarged car3 are read after three seconds of waiting on
		// page 3.
		Assert.Contains("ShowRoomCamera x -328.5", screen);
		Assert.Contains("car3 scale 1.20", screen);
		Assert.Contains("Lock3", screen);
		// A locked car keeps the car list open and leaves EnableCar at 0.
		Assert.Contains("CarList", game.Play("press PlayCar"));
		Assert.Equal(0, Game.Pref("EnableCar"));
		screen = game.Play("page 2", "wait 1");
		Assert.DoesNotContain("Lock2", screen);
		screen = game.Play("press PlayCar");
		// An unlocked car stores its page number and moves on to the map buttons, closing the car
		// list.
		Assert.Equal(2, Game.Pref("EnableCar"));
		Assert.Contains("MapButtons", screen);
		Assert.DoesNotContain("CarList", screen);
	}

	[Fact]
	public void TheFourthCarCanBeChosenOnceUnlocked()
	{
		var game = new Game("Car4=1");
		// Car4=1 alone is enough; no other car pref is needed to reach and choose page 4.
		game.Play("press Cars", "page 4", "press PlayCar");
		Assert.Equal(4, Game.Pref("EnableCar"));
	}

	/// <summary>
	/// Columns are the button pressed, the prefs as space-separated key=value lines, the balance
	/// that pays, what must be left in it, the car key and whether it was bought. Each price sits
	/// beside one short of it. For example, 10000 coins buy Car1 and leave 0, while 9999 buy
	/// nothing and keep 9999. Car2 by coins also needs ExperirnceLevel 10, so 15000 coins at level
	/// 9 stay untouched.
	/// </summary>
	[Theory]
	[InlineData("UnclockCar1Coins", "TotalCoins=10000", "TotalCoins", 0, "Car1", 1)]
	[InlineData("UnclockCar1Coins", "TotalCoins=9999", "TotalCoins", 9999, "Car1", 0)]
	[InlineData("UnclockCar2Coins", "TotalCoins=15000 ExperirnceLevel=10", "TotalCoins", 0, "Car2", 1)]
	[InlineData("UnclockCar2Coins", "TotalCoins=15000 ExperirnceLevel=9", "TotalCoins", 15000, "Car2", 0)]
	[InlineData("UnclockCar2Coins", "TotalCoins=14999 ExperirnceLevel=10", "TotalCoins", 14999, "Car2", 0)]
	[InlineData("UnclockCar2Daimond", "TotalDaimonds=40", "TotalDaimonds", 0, "Car2", 1)]
	[InlineData("UnclockCar2Daimond", "TotalDaimonds=39", "TotalDaimonds", 39, "Car2", 0)]
	[InlineData("UnclockCar3Daimond", "TotalDaimonds=90", "TotalDaimonds", 0, "Car3", 1)]
	[InlineData("UnclockCar3Daimond", "TotalDaimonds=89", "TotalDaimonds", 89, "Car3", 0)]
	[InlineData("UnclockCar4Daimond", "TotalDaimonds=180", "TotalDaimonds", 0, "Car4", 1)]
	[InlineData("UnclockCar4Daimond", "TotalDaimonds=179", "TotalDaimonds", 179, "Car4", 0)]
	public void ACarIsBoughtOnlyWithEnough(string button, string prefs, string balance, int left, string car, int bought)
	{
		// Split(' ') turns the one string into the separate lines Game writes into the prefs file.
		new Game(prefs.Split(' ')).Play("press " + button);
		Assert.Equal(left, Game.Pref(balance));
		Assert.Equal(bought, Game.Pref(car));
	}

	/// <summary>
	/// Unlock2 costs 50000 coins at ExperirnceLevel 7, Unlock3 100000 at 15 and Unlock4 150000 at
	/// 23. Being one coin or one level short leaves both the coins and the map untouched.
	/// </summary>
	[Theory]
	[InlineData("Unlock2", "TotalCoins=50000 ExperirnceLevel=7", "Map2", 0, 1)]
	[InlineData("Unlock2", "TotalCoins=49999 ExperirnceLevel=7", "Map2", 49999, 0)]
	[InlineData("Unlock2", "TotalCoins=50000 ExperirnceLevel=6", "Map2", 50000, 0)]
	[InlineData("Unlock3", "TotalCoins=100000 ExperirnceLevel=15", "Map3", 0, 1)]
	[InlineData("Unlock3", "TotalCoins=100000 ExperirnceLevel=14", "Map3", 100000, 0)]
	[InlineData("Unlock4", "TotalCoins=150000 ExperirnceLevel=23", "Map4", 0, 1)]
	[InlineData("Unlock4", "TotalCoins=149999 ExperirnceLevel=23", "Map4", 149999, 0)]
	public void AMapIsBoughtOnlyWithCoinsAndLevelAndItsButtonShowsItAtOnce(string button, string prefs, string map, int left, int bought)
	{
		var game = new Game(prefs.Split(' '));
		game.Play(Play);
		string screen = game.Play("press " + button);
		Assert.Equal(left, Game.Pref("TotalCoins"));
		// Substring(3) drops "Map", so Map2 checks UnlockScene2 and an image named 2_unlocked or
		// 2_locked.
		Assert.Equal(bought, Game.Pref("UnlockScene" + map.Substring(3)));
		// The image is read from the screen straight after the press, without reopening the list,
		// so the button must update at once.
		Assert.Contains(map + " image " + map.Substring(3) + (bought == 1 ? "_unlocked" : "_locked"), screen);
	}

	[Theory]
	[InlineData("playScene1", 2, true)]
	[InlineData("playScene2", 1, false)]
	[InlineData("playScene3", 0, false)]
	public void ChoosingAMapSetsTheLanesAndOpensTheModes(string button, int lanes, bool ad)
	{
		// playScene1 stores NoOfLanes 2, playScene2 stores 1 and playScene3 stores 0; only
		// playScene1 also shows ad 1.
		var game = new Game();
		string screen = game.Play(Play, "press " + button);
		Assert.Equal(lanes, Game.Pref("NoOfLanes"));
		Assert.Contains("ModePanel", screen);
		Assert.DoesNotContain("MapButtons", screen);
		// Equal on Contains makes the ad required for the first row and forbidden for the other
		// two.
		Assert.Equal(ad, game.output.ToString().Contains("ConsoliAds.ShowAd 1"));
	}

	[Theory]
	[InlineData("OneWay", 0, 0)]
	[InlineData("TwoWay", 1, 0)]
	[InlineData("Timebeat", -1, 1)]
	public void ChoosingAModeSetsItAndLoadsTheRace(string button, int twoWay, int timeBeat)
	{
		// TwoWay=5 starts out as neither 0 nor 1, so each mode must write its own value over it.
		new Game("TwoWay=5").Play(Play, "press playScene1", "press " + button);
		// Level 1 is the race, and finding Car there shows the level really loaded.
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("Car"));
		Assert.Equal(timeBeat, Game.Pref("TimeBeat"));
		// Timebeat passes -1 because it fixes TimeBeat to 1 but only requires TwoWay to be 0 or 1.
		if(twoWay >= 0)
			Assert.Equal(twoWay, Game.Pref("TwoWay"));
		else
			Assert.InRange(Game.Pref("TwoWay"), 0, 1);
	}

	[Fact]
	public void BackButtonsBringBackThePanelBefore()
	{
		var game = new Game();
		// backcar must close the car list opened by Cars.
		Assert.DoesNotContain("CarList", game.Play("press Cars", "press backcar"));
		string screen = game.Play(Play, "press playScene2", "press moodback");
		Assert.Contains("MapButtons", screen);
		Assert.DoesNotContain("ModePanel", screen);
		screen = game.Play("press mapback");
		Assert.Contains("Exit", screen);
		Assert.DoesNotContain("MapButtons", screen);
		Assert.Contains("Button playBtn", screen);
		// n occurrences split the text into n + 1 pieces, so this requires exactly two ShowAd 0
		// lines in the whole output.
		Assert.Equal(2, game.output.ToString().Split("ConsoliAds.ShowAd 0").Length - 1);
	}

	[Fact]
	public void LeavingOrPausingTheMenuSchedulesTheReminderAndExitQuits()
	{
		var game = new Game();
		game.Play("pause");
		// The host's pause command alone must schedule the two-hour reminder.
		Assert.Contains("LocalNotification 1 in 7200 s", game.output.ToString());
		// Run gives false for the exit press, and the reminder is printed a second time, so
		// exiting schedules it again.
		Assert.False(game.host.Run("press OnClickExit"));
		Assert.Equal(2, game.output.ToString().Split("LocalNotification 1 in 7200 s").Length - 1);
	}
}
