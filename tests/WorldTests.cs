/*
 * Checks what happens around a run: the optional store before play, pausing and the pause-menu
 * buttons, and the end of the run with its stars, win or lose result and high score. Static
 * settings on GameManager and ApplicationManager are set before EnterWorld so that the world
 * starts in the wanted state. The assertions then read back game state, saved PlayerPrefs values
 * and which objects are shown.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs around a run: the power-up store, pause and leave, and the end of the run.
/// </summary>
public class WorldTests : GameTest
{
	[Fact]
	public void StoreItemIsPaidAndGivesThatManyDashes()
	{
		// Set before entering the world so that the run opens in the pre-game store instead of
		// playing.
		GameManager.startWithStore = true;
		ApplicationManager.Gansipoints = 120;
		Character c = EnterWorld("Chocorrol");
		Assert.True(Shown("ChocorrolItems"));
		Assert.True(Shown("StoreButton2"));
		Assert.False(Shown("StoreButton3"));
		Assert.False(Shown("PauseBtn"));
		Assert.Equal(GameManager.GameState.PreGameMenu, GameManager.currentGameState);
		Play("click StoreButton2");
		// Starting from 120, the item costs 100, which leaves 20 both in memory and in
		// PlayerPrefs, and buying it starts play.
		Assert.Equal(20, ApplicationManager.Gansipoints);
		Assert.Equal(20, PlayerPrefs.GetInt("Gansipoints"));
		Assert.Equal(GameManager.GameState.Playing, GameManager.currentGameState);
		Assert.Equal(100, c.powerup);
		Play("key Space");
		Assert.True(c.isDashing);
		Assert.True(Printed("sound: Dash"));
		Play("wait 3");
		Assert.False(c.isDashing);
		// When the first dash ends, powerup is still 100; only the second dash brings it to 0.
		Assert.Equal(100, c.powerup);
		Play("key Space", "wait 3");
		Assert.Equal(0, c.powerup);
	}

	[Fact]
	public void StartGameButtonStartsForFree()
	{
		GameManager.startWithStore = true;
		ApplicationManager.Gansipoints = 30;
		Character c = EnterWorld("Barritas");
		Assert.False(Shown("StoreButton1"));
		Play("click StartGameBtn");
		Assert.Equal(30, ApplicationManager.Gansipoints);
		Assert.Equal(0, c.powerup);
		Play("wait 0.5");
		Assert.True(Shown("PauseBtn"));
		Assert.True(c.transform.position.x > 4);
	}

	[Fact]
	public void PauseFreezesAndTheButtonsLeaveOrRestart()
	{
		Character c = EnterWorld("Barritas");
		Play("click PauseBtn");
		Assert.True(Shown("PopupPause"));
		Assert.True(File.Exists(save));
		float x = c.transform.position.x;
		Play("wait 1");
		Assert.Equal(x, c.transform.position.x);
		Play("click UnpauseBtn", "wait 0.2");
		Assert.True(c.transform.position.x > x);
		Play("click PauseBtn", "click RestartWithStoreBtn");
		// Restarting through the store replaces the main character with a new one.
		Assert.NotSame(c, GameManager.mainCharacter);
		Assert.True(Shown("PopupPowerupStore"));
		Play("click StartGameBtn", "click PauseBtn", "click RestartBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("PopupPowerupStore"));
		Assert.Equal(GameManager.GameState.Playing, GameManager.currentGameState);
		Play("click PauseBtn", "click MainMenuBtn");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ThreeStarsWinAndOpenTheNextWorld()
	{
		Character c = EnterWorld("Barritas");
		// With 16 fragments and a score of 480, the end popup should show Star2 but not yet Star3.
		// Win follows half a second later, raising Progress to 1 and saving 480 as the high score.
		c.levelCompletionFragments = 16;
		c.score = 480;
		c.transform.position = new Vector3(21.5f, 1, 0);
		Play("wait 1");
		Assert.True(c.isDead);
		Assert.False(Shown("PopupEndGame"));
		Play("wait 2.6");
		Assert.True(Shown("Star2"));
		Assert.False(Shown("Star3"));
		Play("wait 0.5");
		Assert.True(Shown("Win"));
		Assert.False(Shown("PauseBtn"));
		Assert.Equal(1, ApplicationManager.Progress);
		Assert.Equal(480, PlayerPrefs.GetInt("HighscoreBarritas"));
		Assert.True(Printed("HighScore: HIGH SCORE: 480"));
	}

	[Fact]
	public void FewerStarsLoseAndKeepTheHigherScore()
	{
		// A stored high score of 900 must survive a run that scores only 300.
		ApplicationManager.HighscorePinguinos = 900;
		Character c = EnterWorld("Pinguinos");
		c.levelCompletionFragments = 12;
		c.score = 300;
		Play("wait 4.3");
		Assert.True(c.isDead);
		Assert.True(Shown("Star2"));
		Assert.False(Shown("Lose"));
		Play("wait 0.5");
		Assert.True(Shown("Lose"));
		Assert.False(Shown("Star3"));
		Assert.Equal(0, ApplicationManager.Progress);
		Assert.Equal(900, PlayerPrefs.GetInt("HighscorePinguinos"));
	}
}
