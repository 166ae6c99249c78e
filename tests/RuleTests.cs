/*
 * Checks the edge rules behind the level, menu and hunting flows: lock keys, progress counters,
 * energy, throttle range, boundary and damage limits, steering input and gun choice. Each test
 * sets up the state it needs through PlayerPrefs or static fields. It then uses Run to reach the
 * branch it checks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests : Play
{
	[Fact]
	public void Unlocks_KeyPerSeasonAndLevel_ProgressOnlyRises_LevelMenuFollows()
	{
		// With the default season, clearing level 1 writes level02lock. levelscleared stays at 5
		// because it only ever rises.
		PlayerPrefs.SetInt("levelscleared", 5);
		Fly(1);
		GameManager.LevelCleared = true;
		Run("frames");
		Assert.Equal(1, Int("level02lock"));
		Assert.Equal(5, Int("levelscleared"));

		Run("load Menu", "frames", "call MenuManger selectlevel 2", "frames");
		Assert.True(Find("Fly").activeSelf);
		Run("call MenuManger selectlevel 3", "frames");
		Assert.True(Find("Lock").activeSelf);
		Assert.Equal(0, Int("lock"));
	}

	[Fact]
	public void Energy_TakenOnlyWhilePositive()
	{
		// 3 energy drops to -2 after one flight, and the next flight takes nothing because energy
		// is not positive.
		PlayerPrefs.SetInt("energy", 3);
		Fly();
		Assert.Equal(-2, Int("energy"));
		Fly();
		Assert.Equal(-2, Int("energy"));
	}

	[Fact]
	public void Next_StopsAtLevel8_VolumeReturnsOnlyWithVol()
	{
		Fly(8);
		// On level 8, Next loads nothing, keeps level at 8 and still closes the clear menu.
		Assert.DoesNotContain("Loaded", Run("call GameManager Next Levelclear", "frames"));
		Assert.Equal(8, Int("level"));
		Assert.False(Open("Levelclear"));

		Run("call GameManager gamepause", "frames", "call GameManager Resume Pause");
		Assert.Equal(0, AudioListener.volume);
		// Resume restores the volume only when vol is 1.
		PlayerPrefs.SetInt("vol", 1);
		Run("call GameManager gamepause", "frames", "call GameManager Resume Pause");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void Fire_ThresholdsCompound_HealthClampsAtZero()
	{
		Fly();
		var outer = Get<ParticleEmitter>("outerCore");
		// The emission limits drop again at each later threshold, from 40 to 26 to 13. fireHealth
		// stops at 0 rather than going below it.
		Run("particle Fire Water 301", "frames 2");
		Assert.Equal(40, outer.maxEmission);
		Run("particle Fire Water 200", "frames 2");
		Assert.Equal(26, outer.maxEmission, 3);
		Run("particle Fire Water 250", "frames 2");
		Assert.Equal(13, outer.maxEmission, 3);
		Assert.Equal(2, outer.maxSize);
		Run("particle Fire Water 2000", "frames");
		Assert.Equal(0, FireScript.fireHealth);
	}

	[Fact]
	public void Throttle_RangeBeforeAndAfterLiftOff()
	{
		PlayerPrefs.SetInt("NoHelp", 1);
		Run("load HeliScene_1", "frames", "click 300 400", "frames 2");
		var slider = Get<Slider>("Slider2D");
		// Before lift-off the throttle runs from 3 to 15 with the idle clip playing. After
		// lift-off the minimum is 13, and a value of 20 shows as 15Knot.
		Assert.Equal(3, slider.minValue);
		Assert.Equal(15, slider.maxValue);
		Assert.Equal(3, slider.value);
		Assert.Equal("engine idle", Get<AudioSource>("Main Camera").clip.name);
		Run("frames 120");
		Assert.Equal(13, slider.minValue);
		Run("slider Slider2D 20", "frames");
		Assert.Equal("15Knot", Get<Text>("Speed").text);
	}

	[Fact]
	public void Boundary_HeldTenSecondsEndsTheGame_LossesStopNearTheTotal()
	{
		Fly();
		// Losses held 20 below the total do not rise during 600 frames at the boundary, and two
		// more frames end the game.
		GameManager.pessengersdied = GameManager.totalpessengers - 20;
		Run("collide Gunship boundry enter", "frames 600");
		Assert.Equal(GameManager.totalpessengers - 20, GameManager.pessengersdied);
		Assert.False(GameManager.GameOver);
		Run("frames 2");
		Assert.True(GameManager.GameOver);
		Assert.True(Open("GameOver"));
		Assert.Equal(1, Int("GameOver"));
	}

	[Fact]
	public void Damage_ThreeHitsLeaveTheLevel_ABarrierHitThenLosesIt()
	{
		Fly();
		// Three building hits leave HP at 100 and the game running, while a single barrier hit
		// ends it.
		for (int i = 0; i < 3; i++) Run("collide Gunship Building enter", "collide Gunship Building exit");
		Run("frames");
		Assert.False(GameManager.GameOver);
		Assert.Equal(100, Get<DamageManager>("Gunship").HP);
		Run("collide Gunship Barrier enter", "frames");
		Assert.True(GameManager.GameOver);
	}

	[Fact]
	public void Turning_ByTiltOnAndroid_ByAxisOnDesktop()
	{
		PlayerPrefs.SetInt("NoHelp", 1);
		// The desktop axis turns the heading by 1 to 90 degrees. On Android, a tilt held at 0.5
		// keeps the heading steady, and a tilt of -0.5 turns it the other way.
		Run("load HeliScene_1", "frames", "tilt 0.5 0 0", "click 800 400", "frames 120");
		Transform heli = Find("Gunship").transform;
		Run("axis Horizontal 1", "frames 30");
		Assert.InRange(heli.localEulerAngles.y, 1, 90);
		Run("axis Horizontal 0", "platform Android", "frames 180");
		float heading = heli.localEulerAngles.y;
		Run("frames 60");
		Assert.Equal(heading, heli.localEulerAngles.y, 0);
		Run("tilt -0.5 0 0", "frames 60");
		Assert.InRange((heading - heli.localEulerAngles.y + 360) % 360, 1, 90);
	}

	[Fact]
	public void LoadingScreen_RecommendsGunByScene_HuntingMenuLocksGuns()
	{
		Scenes.Register(true);
		PlayerPrefs.SetInt("Gun", 1);
		// With Gun 1 stored, scenes 11 and 7 go straight to loading. Scene 17 shows Gun2 but lets
		// the player continue with Gun 1.
		Run("load 11", "frames 2");
		Assert.True(Find("LoadingText").activeSelf);
		Run("load 7", "frames 2");
		Assert.True(Find("LoadingText").activeSelf);
		Assert.Contains("CONTINUE WITH CURRENT GUN", Run("load 17", "frames", "show"));
		Assert.True(Find("Gun2").activeSelf);
		Run("click CONTINUE WITH CURRENT GUN", "frames");
		Assert.Equal(1, Int("Gun"));

		string guns = Run("load 0", "frames", "click PLAY", "frames", "click 1", "frames", "click 0 300", "frames", "show");
		Assert.DoesNotContain("SELECT\"", guns);
		Assert.Contains("label \"n\"", guns);
	}

	[Fact]
	public void Help_CloseShowsItAgainNextTime()
	{
		Run("load HeliScene_1", "frames", "click Close", "frames");
		Assert.True(Get<HeliController>("Gunship").enabled);
		Assert.Equal(0, Int("NoHelp"));
		Assert.Contains("Close", Run("load HeliScene_1", "frames", "show"));
	}

	[Fact]
	public void LandingPoints_SecondClosedUntilFirst_TimerStopsAtFirst()
	{
		Fly();
		// LandingPoint2 has no contact before the first point is reached. Reaching the first point
		// freezes the timer and hides its label.
		Assert.Contains("no contact", Run("particle Fire Water 1000", "frames 2", "trigger Gunship LandingPoint2 enter"));
		Run("trigger Gunship LandingPoint1 enter", "frames 2");
		float left = Get<LevelTimer>("plane").timer;
		Run("frames 60");
		Assert.Equal(left, Get<LevelTimer>("plane").timer);
		Assert.DoesNotContain("label \"", Run("show"));
	}
}
