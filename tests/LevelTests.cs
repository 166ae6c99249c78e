/*
 * Drives the helicopter levels through the command runner and checks what they leave in
 * PlayerPrefs, static game state, UI text and animator flags. Most tests start with Fly, then feed
 * trigger, collide, particle and frames commands through Run. Each assertion reads state between
 * Run calls, so it depends on the frames run before it. Preferences such as energy or season are
 * set before Fly so the level reads them when it loads.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void LevelController()
	{
		// Energy starts at 100 and one Fly takes 5, which gives the 95 checked below.
		PlayerPrefs.SetInt("energy", 100);
		PlayerPrefs.SetInt("season", 2);
		Fly(3);
		Assert.Equal(95, Int("energy"));
		// Puts the helicopter 50 units short of the finish on z, which brings up the Land Slowly
		// prompt within two frames.
		Find("Gunship").transform.position = Find("Finish").transform.position - new Vector3(0, 0, 50);
		GameManager.pessengersdied = 5;
		Run("frames 2");
		Assert.Equal("Land Slowly", Get<Text>("LandSlowly").text);
		Assert.Equal("(5/268)", Get<Text>("PassengersLost").text);

		// Clearing season 2, level 3 writes level24lock, so the key joins season and next level,
		// and levelscleared rises to 3.
		GameManager.LevelCleared = true;
		Run("frames");
		Assert.True(Open("Levelclear"));
		Assert.False(Open("cockpit"));
		Assert.Equal(1, Int("level24lock"));
		Assert.Equal(3, Int("levelscleared"));
		Assert.Equal(1, Int("LevelClear"));
		Assert.False(Find("Gunship").activeSelf);
		Run("call GameManager Next Levelclear", "frames");
		// Next does not write the lock for the level after the next one.
		Assert.Equal(0, Int("level25lock"));

		Fly();
		Run("key Escape", "frames");
		Assert.True(GameManager.GamePaused);
		Assert.True(Open("Pause"));
		// Pausing with Escape mutes the listener and stores Pause as 1.
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, Int("Pause"));
	}

	[Fact]
	public void MenuButtons()
	{
		Fly();
		// Resume has to undo gamepause completely: the pause menu closes, the cockpit reopens and
		// time scale returns to 1.
		Run("call GameManager gamepause", "frames", "call GameManager Resume Pause", "frames");
		Assert.False(GameManager.GamePaused);
		Assert.False(Open("Pause"));
		Assert.True(Open("cockpit"));
		Assert.Equal(1, Time.timeScale);
		Run("call GameManager Showothermenu Levelclear", "call GameManager ShowMenu GameOver");
		Assert.False(Open("Levelclear"));
		Assert.True(Open("GameOver"));
		Run("call GameManager OtherMenuopen gameplay");
		Assert.True(Open("gameplay"));
		Run("call GameManager OtherMenu gameplay");
		Assert.False(Open("gameplay"));
		Assert.Contains("OpenURL", Run("call GameManager MoreApps"));
		Assert.Contains("OpenURL", Run("call GameManager Similar GameOver"));

		Run("call GameManager Next Levelclear", "frames");
		// From level 1, Next stores level 2 and loads scene 2, and Replay reloads that same scene.
		Assert.Equal(2, Int("level"));
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains("Loaded scene 2", Run("call GameManager Replay GameOver", "frames"));
		Run("call GameManager Mainmenu GameOver", "frames");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseAndResults()
	{
		Fly();
		// A touch ending at 130, 640 pauses the game and disables the helicopter controller until
		// RESUME.
		Assert.Contains("GAME PAUSED", Run("touch 130 640 Ended", "frames", "show"));
		Assert.True(Find("PauseMenu").activeSelf);
		Assert.False(Get<HeliController>("Gunship").enabled);
		Run("click RESUME", "frames");
		Assert.False(Pause.paused);
		Assert.True(Get<HeliController>("Gunship").enabled);
		// Escape toggles the pause, so two presses return to play.
		Run("key Escape", "frames");
		Assert.True(Pause.paused);
		Run("key Escape", "frames");
		Assert.False(Pause.paused);

		Assert.Contains("MISSION COMPLETE", Run("call plane Missioncomplete", "frames", "show"));
		Assert.Equal("TRUE", Str("UnlockedLevel2"));
		Run("click NEXT", "frames");
		Assert.Equal(3, Application.loadedLevel);

		Fly();
		Assert.Contains("GAME OVER", Run("call plane GameOver", "frames", "show"));
		Run("click MENU", "frames");
		Assert.Equal("HeliMainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelTimer()
	{
		Fly();
		// The countdown reads 58 after Fly. It is still running 3400 frames later and has ended
		// the game after 120 more.
		Assert.Contains("label \"58\"", Run("show"));
		Run("frames 3400");
		Assert.False(Pause.Gameover);
		Run("frames 120");
		Assert.True(Pause.Gameover);
		Assert.Contains("GAME OVER", Run("show"));
	}

	[Fact]
	public void Fire()
	{
		Fly();
		// 301 water particles bring fireHealth to 6990 and lower both emitters. 1000 more put the
		// fire out within 100 frames: it is untagged, the outer core stops and the smoke returns
		// to its parent.
		Run("particle Fire Water 301", "frames");
		Assert.Equal(6990, FireScript.fireHealth);
		Assert.Equal(40, Get<ParticleEmitter>("outerCore").maxEmission);
		Assert.Equal(20, Get<ParticleEmitter>("innerCore").minEmission);
		Run("particle Fire Water 1000", "frames 100");
		Assert.Equal(0, FireScript.fireHealth);
		Assert.Equal("Untagged", Find("Fire").tag);
		Assert.False(Get<ParticleEmitter>("outerCore").emit);
		Assert.Equal(Vector3.zero, Find("smoke").transform.localPosition);
		Assert.Contains("texture Rectangle 1 copy 18 (480, 48, 0x16)", Run("show"));

		// Stopping the water emitter also stops WaterStream on the next frame.
		Get<ParticleEmitter>("Water").emit = false;
		Run("frames");
		Assert.False(Get<ParticleEmitter>("WaterStream").emit);
	}

	[Fact]
	public void LandingPoints()
	{
		Fly();
		// While the fire burns, LandingPoint1 has no contact with the helicopter. Putting the fire
		// out tags it LandingPoint.
		Assert.Contains("no contact", Run("trigger Gunship LandingPoint1 enter"));
		Run("particle Fire Water 1000", "frames 2");
		Assert.Equal("LandingPoint", Find("LandingPoint1").tag);
		Run("trigger Gunship LandingPoint1 enter", "frames 2");
		Assert.True(LandingPoint.reachedFirstLP);
		Assert.False(Find("patients").activeSelf);
		Assert.True(Get<Collider>("LandingPoint2").enabled);
		// After the first point the screen turns black within 150 frames and the start flag is
		// cleared. startgame has to run before the second point can complete the mission.
		Assert.Contains("texture Black", Run("frames 150", "show"));
		Assert.False(Get<HeliController>("Gunship").start);

		Run("frames 200", "call Gunship startgame", "trigger Gunship LandingPoint2 enter", "frames 200");
		Assert.Contains("MISSION COMPLETE", Run("show"));
		Assert.Equal("TRUE", Str("UnlockedLevel2"));
	}

	[Fact]
	public void LevelContent()
	{
		Fly(5);
		Assert.True(Find("level5").activeSelf);
		Assert.False(Find("level1").activeSelf);
		Assert.False(Find("level8").activeSelf);
	}

	[Fact]
	public void PickUps()
	{
		Fly();
		float x = Find("Coin").transform.position.x;
		// A coin adds 1 to coins, plays its sound and animation, moves 2 units down x and is gone
		// within 30 frames.
		Run("trigger Gunship Coin enter", "frames");
		Assert.Equal(1, Int("coins"));
		Assert.True(Get<AudioSource>("audio_source2").isPlaying);
		Assert.True(Get<Animation>("CoinAnimation").isPlaying);
		Assert.Equal(x - 2, Find("Coin").transform.position.x);
		Run("frames 30");
		Assert.Null(Find("Coin"));

		// The score zone adds one point and 10 coins, taking coins from 1 to 11.
		Run("trigger Gunship ScoreZone enter", "frames");
		Assert.Equal(1, GameManager.Points);
		Assert.Equal(11, Int("coins"));
		Assert.True(Get<Animation>("ScoreAnimation").isPlaying);
	}

	[Fact]
	public void TimedTextAndPanel()
	{
		Fly();
		// A 1-second message is cleared within 61 frames. The panel opens between 700 and 800
		// frames after that.
		Run("call Message DisplayTextHereFor hello 1", "frames");
		Assert.Equal("hello", Get<Text>("Message").text);
		Run("frames 61");
		Assert.Equal("", Get<Text>("Message").text);
		Run("frames 700");
		Assert.False(Open("Panel"));
		Run("frames 100");
		Assert.True(Open("Panel"));
	}

	[Fact]
	public void Props()
	{
		Fly();
		Get<Rigidbody>("Crate").velocity = new Vector3(0, 0, 10);
		// After the fence hit and the crate's off call, the crate's z velocity goes from 10 to 1.
		// The fence gets mass 200 and loses its Fence component. The crate stays kinematic for
		// fewer than 20 frames.
		Run("collide Gunship Fence enter 5", "frames", "call Crate off");
		Assert.Equal(new Vector3(0, 0, 1), Get<Rigidbody>("Crate").velocity);
		Assert.Equal(200, Get<Rigidbody>("Fence").mass);
		Assert.Null(Get<Fence>("Fence"));
		Assert.True(Get<Rigidbody>("Crate").isKinematic);
		Run("frames 19");
		Assert.False(Get<Rigidbody>("Crate").isKinematic);

		Assert.False(Get<Renderer>("ShowZone").enabled);
		Run("trigger Gunship HideZone enter", "trigger Gunship ShowZone enter", "frames");
		Assert.False(Get<Renderer>("HiddenPart").enabled);
		Assert.True(Get<Renderer>("ShowZone").enabled);
		Run("trigger Gunship HideZone exit", "frames");
		Assert.True(Get<Renderer>("Hidden").enabled);

		Assert.Equal(-1, Get<MeshFilter>("Pivot").mesh.vertices[0].x, 3);
		Assert.Equal(0.3f, Get<Renderer>("Glass").material.color.a);
		Vector3 truck = Find("Truck").transform.position;
		Assert.NotNull(Find("Debris"));
		Run("frames 60");
		Assert.Null(Find("Debris"));
		// The moving props follow time: Glow's offset is time × 0.1, River's is time × 0.2, and
		// the car's yaw is frame count × 0.1.
		Assert.Equal(10, Find("Truck").transform.position.z - truck.z, 1);
		float t = Time.time;
		Assert.Equal(t * 0.1f, Get<Renderer>("Glow").material.GetTextureOffset("_MainTex").x, 2);
		Assert.Equal(t * 0.2f, Get<Renderer>("River").material.mainTextureOffset.x, 2);
		Assert.Equal(Time.frameCount * 0.1f, Find("Car").transform.localEulerAngles.y, 0);
		Run("frames 480");
		// The rock gets gravity within 480 frames and is gone 120 frames later.
		Assert.True(Get<Rigidbody>("Rock").useGravity);
		Run("frames 120");
		Assert.Null(Find("Rock"));

		Run("load Menu", "frames");
		Assert.True(Get<AudioSource>("Music").isPlaying);
	}
}
