/*
 * Drives the menu scenes through typed commands and waits, then checks the loaded scene, which
 * objects can be found, what was printed, and the values held by ApplicationManager and in the
 * save file. Each test starts at the splash with an empty save, so most first wait 3.1 seconds to
 * get past the three-second splash into the main menu.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs of the splash, the main menu, the world selector and the intro, and the save.
/// </summary>
public class MenuTests : GameTest
{
	[Fact]
	public void SplashLoadsMainMenuAfterThreeSeconds()
	{
		// 2.9 s is 174 frames of 1/60 s, just short of three seconds, and the further 0.2 s
		// crosses it.
		Play("wait 2.9");
		Assert.Equal("Splash", Application.loadedLevelName);
		Play("wait 0.2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsShowAndHideTheirPanels()
	{
		Play("wait 3.1", "click Settings_btn");
		// Shown is true only for an object active in the hierarchy, because Find skips inactive
		// ones.
		Assert.True(Shown("Settings"));
		// A second click on Settings_btn closes its panel, and opening About also hides Home.
		Play("click Settings_btn", "click About_btn");
		Assert.False(Shown("Settings"));
		Assert.True(Shown("About"));
		Assert.False(Shown("Home"));
		Play("click Home_btn", "click WorldSelector_btn");
		Assert.True(Shown("WorldSelector"));
		// With sound on, entering the world selector prints this line; the next test checks that
		// it is missing once sound is off.
		Assert.True(Printed("sound: RememberMe"));
		Play("click Home_btn", "click WallpapersStore_btn");
		Assert.True(Shown("WallpapersStore"));
	}

	[Fact]
	public void MusicAndSoundSwitchesFlipAndOutliveARestart()
	{
		Play("wait 3.1", "click Settings_btn");
		// Sprite 01 is the switch's state after a fresh start, and each click flips it to 02.
		Assert.True(Printed("Music_btn shows miraria_boton_music_01"));
		Play("click Music_btn", "click Sound_btn");
		Assert.True(Printed("Music_btn shows miraria_boton_music_02"));
		Assert.True(Printed("Sound_btn shows miraria_boton_sound_02"));
		// Restart drops everything held in memory but keeps the save file, so the muted music and
		// sound can only come back from the file.
		Restart();
		Play("wait 3.1", "click Settings_btn", "click WorldSelector_btn");
		Assert.True(AudioManager.instance.IsMusicMuted());
		// Sound is still off after the restart, so entering the selector plays nothing.
		Assert.False(Printed("sound: RememberMe"));
		Play("click Sound_btn");
		Assert.True(Printed("Sound_btn shows miraria_boton_sound_01"));
	}

	[Fact]
	public void EraseDataNeedsASecondPressWithinFiveSeconds()
	{
		Play("wait 3.1");
		// The values are set in memory only after the menu has loaded.
		ApplicationManager.Gansipoints = 300;
		ApplicationManager.HighscoreSkate = 900;
		Play("click Settings_btn", "click EraseData_btn");
		Assert.True(Shown("EraseConfirm"));
		// Five seconds without a second press closes the confirmation, and nothing is erased.
		Play("wait 5");
		Assert.False(Shown("EraseConfirm"));
		Assert.Equal(300, ApplicationManager.Gansipoints);
		// The second press, one second after the first, is within the window and erases the
		// values.
		Play("click EraseData_btn", "wait 1", "click EraseData_btn");
		Assert.Equal(0, ApplicationManager.Gansipoints);
		Assert.Equal(0, ApplicationManager.HighscoreSkate);
		Assert.True(Shown("EraseNotice"));
		Play("wait 1.5");
		Assert.False(Shown("EraseNotice"));
		// The erase reaches the saved value too, not only the one in memory.
		Assert.Equal(0, PlayerPrefs.GetInt("HighscoreSkate"));
	}

	[Fact]
	public void WallpaperBuyTakesPointsAndHidesWhatCannotBePaid()
	{
		Play("wait 3.1");
		ApplicationManager.Gansipoints = 600;
		Play("click WallpapersStore_btn", "click BuyWallpaper1");
		// 600 points end as 100, so this wallpaper costs 500; with 100 left, the buy buttons of
		// both wallpaper 1 and wallpaper 4 are hidden.
		Assert.Equal(100, ApplicationManager.Gansipoints);
		// The spend is saved as well as held in memory.
		Assert.Equal(100, PlayerPrefs.GetInt("Gansipoints"));
		Assert.True(Printed("open http://downloads.example/wpaper/450wallpaper1028x768.jpg?id=388"));
		Assert.True(Printed("Gansipoints: 100"));
		Assert.False(Shown("BuyWallpaper1"));
		Assert.False(Shown("BuyWallpaper4"));
	}

	[Fact]
	public void LockedWorldsCannotBeChosen()
	{
		Play("wait 3.1");
		// Nine tickets are one fewer than the ten that Skate takes in the next test, so Skate
		// stays locked.
		ApplicationManager.TicketsToGansito = 9;
		Play("click WorldSelector_btn", "wait 1", "click Pinguinos", "click Chocorrol", "click Skate", "wait 1");
		// None of the three clicks loads a scene, so a second later the main menu is still up.
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Play("click Barritas", "wait 1");
		Assert.Equal("BarritasIntro", Application.loadedLevelName);
		// A world chosen from the menu begins with its store, unlike EnterWorld, where the base
		// class turns startWithStore off.
		Assert.True(GameManager.startWithStore);
	}

	[Fact]
	public void ProgressUnlocksOnceAndTicketsOpenSkate()
	{
		Play("wait 3.1");
		ApplicationManager.Progress = 1;
		ApplicationManager.TicketsToGansito = 12;
		Play("click WorldSelector_btn", "wait 1.5");
		// After 1.5 s in the selector, progress has moved one step, from 1 to 2.
		Assert.Equal(2, ApplicationManager.Progress);
		Play("click Skate");
		// 12 tickets less the 10 that Skate takes leave 2, printed against the 10 it needs.
		Assert.Equal(2, ApplicationManager.TicketsToGansito);
		Assert.True(Printed("Tickets: 2/10"));
		Play("wait 1");
		Assert.Equal("SkateIntro", Application.loadedLevelName);
		Assert.Equal("Skate", ApplicationManager.levelSelected);
	}

	[Fact]
	public void IntroShowsTheWorldAndLoadsItOnce()
	{
		Play("wait 3.1");
		ApplicationManager.levelSelected = "Pinguinos";
		// Loads the intro directly with the world already chosen, as the selector does.
		Application.LoadLevel("PinguinosIntro");
		Play("wait 1");
		Assert.True(Printed("Logo shows logopinguinosmundo"));
		Assert.True(Printed("music: PinguinosAmbiente"));
		// After one second, the intro image has moved but still lies between 0 and 19 on x.
		Assert.InRange(GameObject.Find("IntroImage").transform.position.x, 0, 19);
		// 1 + 6.9 = 7.9 s is still in the intro, while 8.1 s is already in the world.
		Play("wait 6.9");
		Assert.Equal("PinguinosIntro", Application.loadedLevelName);
		Play("wait 0.2");
		Assert.Equal("Pinguinos", Application.loadedLevelName);
	}

	[Fact]
	public void SaveComesBackAfterARestart()
	{
		Play("wait 3.1");
		ApplicationManager.Gansipoints = 70;
		ApplicationManager.Progress = 3;
		ApplicationManager.TicketsToGansito = 4;
		ApplicationManager.HighscoreChocorrol = 1200;
		// Only this Save writes the values to the file, so the zeroed points and progress below
		// are lost on restart and the checks pass only through the file.
		ApplicationManager.instance.Save();
		ApplicationManager.Gansipoints = 0;
		ApplicationManager.Progress = 0;
		Restart();
		Play("wait 3.1");
		Assert.Equal(70, ApplicationManager.Gansipoints);
		Assert.Equal(3, ApplicationManager.Progress);
		Assert.Equal(4, ApplicationManager.TicketsToGansito);
		Assert.Equal(1200, ApplicationManager.HighscoreChocorrol);
		Assert.True(Printed("Gansipoints: 70"));
	}
}
