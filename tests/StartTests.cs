/*
 * Plays one game session through text commands, where each Play call continues from the state left
 * by the previous one and returns text that the asserts search.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheReadmeInputPlaysATwoWayRaceToItsEnd()
	{
		var game = new Game();
		Assert.Contains("Label coinStyle \"0\"", game.Play("tap 0.8 0.56"));
		Assert.Contains("ModePanel", game.Play("press playScene1"));
		string race = game.Play("press TwoWay", "wait 3");
		Assert.Contains("Car x 0.0", race);
		Assert.Contains("traf_", race);
		// One left swipe moves the car from x 0.0 to -2.0.
		Assert.Contains("Car x -2.0", game.Play("swipe left", "wait 1"));
		Assert.Contains("TextField coinStyle \"1\"", game.Play("touch money"));
		string end = game.Play("wait 30");
		Assert.Contains("Texture gameOver", end);
		Assert.Contains("Button restartBtn", end);
		Assert.Equal(2, Game.Pref("TotalCoins"));
		Assert.Equal(0, Engine.errors);
	}
}
