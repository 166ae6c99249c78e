/*
 * Drives the main menus, loading screens, shop and level menu through the command runner. Hunting
 * tests call Scenes.Register(true) so that scene numbers map to the hunting build rather than the
 * helicopter one. The results are checked in PlayerPrefs, the loaded scene, UI text and the
 * printed output, which also records OpenURL, Quit and screenshot lines.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void HeliMainMenu()
	{
		PlayerPrefs.SetString("UnlockedLevel3", "TRUE");
		// With only UnlockedLevel3 set, the grid shows buttons 1 and 3 but not 2, and level 3
		// starts scene 5.
		string grid = Run("load 0", "frames", "click PLAY", "frames 2", "show");
		Assert.Contains("button \"1\"", grid);
		Assert.Contains("button \"3\"", grid);
		Assert.DoesNotContain("button \"2\"", grid);
		Assert.Contains("label \"n\" (416, 216", grid);
		Run("click 3", "frames", "click START", "frames");
		Assert.Equal(5, Application.loadedLevel);

		// Turning sound off stores Sound as FALSE, mutes the listener and sets NoHelp to 1.
		Run("load 0", "frames", "click 2", "frames", "click ON", "frames");
		Assert.Equal("FALSE", Str("Sound"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, Int("NoHelp"));
		Assert.Contains("OpenURL https://play.google.com", Run("click MORE APPS", "frames"));
		Assert.Contains("Application.Quit", Run("key Escape", "frames"));
	}

	[Fact]
	public void HuntingMainMenu()
	{
		Scenes.Register(true);
		// Loading the menu writes UnlockedGun1 as TRUE and leaves Gun2 empty. Choosing Gun1 for
		// level 4 stores Gun 1 and loads scene 7.
		PlayerPrefs.SetString("UnlockedLevel4", "TRUE");
		Run("load 0", "frames");
		Assert.Equal("TRUE", Str("UnlockedGun1"));
		Assert.Equal("", Str("UnlockedGun2"));
		Run("click PLAY", "frames", "click 4", "frames", "click 1200 300", "frames");
		Assert.True(Find("Gun1").activeSelf);
		Assert.False(Find("Gun0").activeSelf);
		Assert.Equal("HUNT DOWN A DEER WITH A TORSO SHOT", Str("MissionObjective"));
		Run("click SELECT", "frames");
		Assert.Equal(1, Int("Gun"));
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void LoadingScreens()
	{
		// Scene 1 stays up for at least 179 frames and has moved on to scene 2 three frames later.
		Run("load 1", "frames 179");
		Assert.Equal(1, Application.loadedLevel);
		Run("frames 3");
		Assert.Equal(2, Application.loadedLevel);
		Run("load 3", "frames", "call Loading loadlevelnext", "frames");
		Assert.Equal(4, Application.loadedLevel);

		Scenes.Register(true);
		Assert.Contains("The Recommended Gun For this Hunt is", Run("load 9", "frames", "show"));
		Assert.True(Find("Gun1").activeSelf);
		Run("click CHOOSE", "frames 2");
		Assert.Equal(1, Int("Gun"));
		Assert.True(Find("LoadingText").activeSelf);
		Run("frames 180");
		Assert.Equal(10, Application.loadedLevel);
	}

	[Fact]
	public void Shop()
	{
		PlayerPrefs.SetInt("coins", 50);
		Run("load Menu", "frames 2");
		Assert.Equal(100, Int("energy"));
		// Refilling from 90 energy costs 20 coins for 10 points, taking coins from 50 to 30. With
		// 3 coins and 50 energy, one point costs 2 and stops with 1 coin left.
		Run("call CoinsCounter count", "frames 60");
		Assert.Equal("COINS: 50", Get<Text>("CoinsCounter").text);
		PlayerPrefs.SetInt("energy", 90);
		Run("call Energy count", "frames 20");
		Assert.Equal(100, Int("energy"));
		Assert.Equal(30, Int("coins"));
		Assert.Equal("100%", Get<Text>("Energy").text);
		Assert.Equal(1, Find("EnergyBar").transform.localScale.x, 3);
		PlayerPrefs.SetInt("coins", 3);
		PlayerPrefs.SetInt("energy", 50);
		Run("call Energy count", "frames 5");
		Assert.Equal(51, Int("energy"));
		Assert.Equal(1, Int("coins"));
	}

	[Fact]
	public void LevelMenu()
	{
		Run("load Menu", "frames 8");
		Assert.Equal("sound On", Get<Text>("SoundLabel").text);
		Assert.Equal(".", Get<Text>("LoadingDots").text);
		Run("call MenuManger sound", "frames");
		Assert.Equal("sound Off", Get<Text>("SoundLabel").text);
		Assert.Equal(0, Int("vol"));
		Assert.Equal(0, AudioListener.volume);

		// Playing locked level 2 loads scene 21. Unlocked level 1 shows the loading bar at 25%
		// before Gameplay loads.
		Run("call MenuManger selectlevel 2", "frames");
		Assert.True(Find("Lock").activeSelf);
		Assert.False(Find("Fly").activeSelf);
		Run("call MenuManger play", "frames 2");
		Assert.Equal(21, Application.loadedLevel);

		Run("call MenuManger selectlevel 1", "frames", "call MenuManger play", "frames 2");
		Assert.True(Find("Fly").activeSelf);
		Assert.Equal("25%", Get<Text>("LoadingPercent").text);
		Assert.Equal(0.25f, Find("LoadingBar").transform.localScale.x);
		Run("frames 2");
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}

	[Fact]
	public void Screenshot()
	{
		// Each F press saves one numbered screenshot, so two presses give exactly two files, which
		// are then deleted.
		string shots = Run("load 0", "key F", "frames", "key F", "frames", "frames");
		Assert.Contains("Screenshot Screenshot1.png (2560x1440)", shots);
		Assert.Contains("Screenshot Screenshot2.png", shots);
		Assert.DoesNotContain("Screenshot3", shots);
		Assert.True(File.Exists("Screenshot2.png"));
		File.Delete("Screenshot1.png");
		File.Delete("Screenshot2.png");
	}
}
