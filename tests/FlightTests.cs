/*
 * Runs the flight scene through text commands given to Run: loading a scene, advancing frames,
 * touches, clicks, tilts, collisions and direct method calls. Each test then checks object state,
 * static game fields, player prefs and the drawn-output text that Run returns. Most tests begin
 * with Fly, or with prefs that choose which start-up path the scene takes. Within a test, each
 * assertion depends on the state left by the commands before it. Find and Get look objects and
 * components up by name, and the Y and Heading helpers read the Gunship's height and yaw.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlightTests : Play
{
	float Y => Find("Gunship").transform.position.y;
	float Heading => Find("Gunship").transform.localEulerAngles.y;
	/// <summary>
	/// Signed change from one heading to another, kept in -180..180 across the 0/360 wrap, e.g.
	/// from 350 to 10: (10 - 350 + 540) % 360 - 180 = 20, and from 10 to 350 gives -20; headings in
	/// 0..360 keep the % operand positive.
	/// </summary>
	static float Turned(float from, float to) => (to - from + 540) % 360 - 180;

	// Holds a touch on the screen point for n frames.
	void Hold(int x, int y, int n)
	{
		// One Began touch, then n Stationary touches at the same point, with frames run after each
		// one.
		Run($"touch {x} {y} Began", "frames");
		for (int i = 0; i < n; i++) Run($"touch {x} {y} Stationary", "frames");
	}

	[Fact]
	public void HelpOverlay()
	{
		// NoHelp is left unset, so the help overlay appears, with time stopped and flight, damage
		// and the level timer disabled until its button is clicked.
		PlayerPrefs.SetInt("level", 1);
		Assert.Contains("button \"Do Not Show Again\"", Run("load HeliScene_1", "frames", "show"));
		Assert.False(Get<HeliController>("Gunship").enabled);
		Assert.False(Get<DamageManager>("Gunship").enabled);
		Assert.False(Get<LevelTimer>("plane").enabled);
		Assert.True(Find("HelpCanvas").activeSelf);
		Assert.Equal(0, Time.timeScale);
		// Clicking "Do Not Show Again" stores NoHelp = 1, hides the overlay, re-enables the
		// controls and restores the time scale.
		Run("click Do Not Show Again", "frames");
		Assert.Equal(1, Int("NoHelp"));
		Assert.True(Get<HeliController>("Gunship").enabled);
		Assert.True(Get<Pause>("plane").enabled);
		Assert.False(Find("HelpCanvas").activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ControlChoice()
	{
		// With NoHelp set, the help overlay is skipped, but the game still waits paused, with the
		// Gunship unmoved, until the screen is clicked.
		PlayerPrefs.SetInt("NoHelp", 1);
		PlayerPrefs.SetInt("level", 1);
		Run("load HeliScene_1", "frames 30");
		Vector3 parked = Find("Gunship").transform.position;
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(parked, Find("Gunship").transform.position);
		Run("click 800 400", "frames 2");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find("LeftButton").activeSelf);
		Assert.False(Find("RightButton").activeSelf);
		// No button with empty text may be drawn once the control choice is made.
		Assert.DoesNotContain("button \"\"", Run("show"));
	}

	[Fact]
	public void Flight()
	{
		Fly(2);
		Assert.Equal(240, GameManager.totalpessengers);
		Assert.True(RotateTyres.rotateTyre);
		Assert.Equal(13, Get<Slider>("Slider2D").minValue);
		Assert.Equal("engine flight", Get<AudioSource>("Main Camera").clip.name);
		Assert.InRange(Get<AudioSource>("Main Camera").pitch, 0.5f, 0.8f);
		float start = Y;
		// Holding at (1150, 240) must lift the Gunship by more than 5 units, and holding at (1150,
		// 100) must lower it by more than 1.
		Hold(1150, 240, 30);
		Assert.True(Y > start + 5);
		float high = Y;
		Hold(1150, 100, 30);
		Assert.True(Y < high - 1);

		float heading = Heading;
		Run("call Gunship RightLeft", "frames 30");
		// A negative Turned value means the heading decreased.
		Assert.True(Turned(heading, Heading) < -1);
		Run("call Gunship leftRight", "call Gunship MoveRight", "frames 60");
		Assert.True(Turned(heading, Heading) > 0);

		// After a jump to a height of 500, a single frame must bring the Gunship to 299.9,
		// compared to one decimal place.
		Find("Gunship").transform.position = new Vector3(0, 500, 0);
		Run("frames");
		Assert.Equal(299.9f, Y, 1);
	}

	[Fact]
	public void Contacts()
	{
		Fly();
		Run("collide Gunship boundry enter", "frames");
		Assert.Equal("Waring! Follow the line, you are going to crash!", Get<Text>("WarningText").text);
		Assert.Equal(1, Get<CanvasGroup>("RedImage").alpha);
		Assert.InRange(GameManager.pessengersdied, 1, 2);
		// Staying in the boundary for 300 frames must fill the boundary bar to half.
		Run("frames 300");
		Assert.Equal("50%", Get<Text>("BoundaryPercent").text);
		Assert.Equal(0.5f, Get<Image>("BoundaryFill").fillAmount, 2);
		Run("collide Gunship boundry exit", "frames");
		Assert.Equal("", Get<Text>("WarningText").text);
		Assert.Equal(0, HeliController.boundaryTimer);

		Run("collide Gunship Finish enter", "frames 300");
		Assert.Equal("50%", Get<Text>("FinishPercent").text);
		Assert.Equal(0.5f, Find("FinishBarScale").transform.localScale.x, 2);
		Assert.False(GameManager.LevelCleared);
		// The finish bar is at 50% after 300 frames and the level is cleared after 305 more, so
		// clearing falls between those two counts.
		Run("frames 305");
		Assert.True(GameManager.LevelCleared);
	}

	[Fact]
	public void Cameras()
	{
		Fly(3);
		Transform camera = Find("Main Camera").transform, heli = Find("Gunship").transform;
		Assert.Equal(0.22f, Get<camerashake>("Main Camera").shakeAmount);
		Run("frames 120");
		Vector3 behind = heli.position - camera.position;
		Assert.Equal(13, new Vector3(behind.x, 0, behind.z).magnitude, 0);
		Assert.Equal(2, camera.position.y - heli.position.y, 0);
		// Each tap at (1150, 640) moves to the next camera view. First comes the cockpit view, 5
		// units ahead of the Gunship with a CAM texture drawn. Next comes a view 13 units above,
		// and the third tap returns camPos to 0.
		string tap = "touch 1150 640 Ended";
		Assert.Contains("texture CAM@", Run(tap, "frames 300", "show"));
		Assert.Equal(0, camera.position.y - heli.position.y, 0);
		Assert.Equal(0, (heli.position + heli.forward * 5 - camera.position).magnitude, 0);
		Run(tap, "frames 300");
		Assert.Equal(13, camera.position.y - heli.position.y, 0);
		Assert.Equal(300, Camera.main.layerCullDistances[12]);
		Run(tap, "frames");
		Assert.Equal(0, Get<SmoothFollowBB>("Main Camera").camPos);

		Assert.NotEqual(Vector3.zero, Shake(camera));
		// With Finish parented to the camera at its origin, 120 frames must leave shake at 0.1,
		// and the shake must then no longer move the camera.
		Find("Finish").transform.parent = camera;
		Find("Finish").transform.localPosition = Vector3.zero;
		Run("frames 120");
		Assert.Equal(0.1f, Get<camerashake>("Main Camera").shake);
		Assert.Equal(Vector3.zero, Shake(camera));
	}

	// How far the shake moves the camera from where the follow camera placed it in one frame.
	Vector3 Shake(Transform camera)
	{
		Get<camerashake>("Main Camera").shake = 1;
		Run("frames");
		Vector3 shaken = camera.position;
		Run("call \"Main Camera\" LateUpdate");
		return shaken - camera.position;
	}

	[Fact]
	public void ReadOuts()
	{
		Fly();
		// Points, coins and unconscious passengers are set before the frames run, so the readouts
		// must show these values.
		GameManager.Points = 3;
		PlayerPrefs.SetInt("coins", 12);
		GameManager.pessengersdied = 4;
		Run("frames 60");
		float y = Find("Gunship").transform.position.y;
		Assert.Equal("13Knot", Get<Text>("Speed").text);
		// The altitude readout is the height minus 4, rounded down, e.g. y = 17.6 gives "13m".
		Assert.Equal(Mathf.Floor(y - 4) + "m", Get<Text>("Altitude").text);
		Assert.Equal(y, Find("AltitudeIndicator").transform.localPosition.y, 3);
		Assert.Equal(100, Find("SpeedIndicator").transform.localPosition.y, 3);
		Assert.True(Find("Needle").transform.localEulerAngles.z > 180);
		Assert.NotEqual("0", Get<Text>("NeedleNumber").text);
		Assert.Equal("3", Get<Text>("Points").text);
		Assert.Equal("12", Get<Text>("Coins").text);
		Assert.Equal("Pessengers unconscious: 4", Get<Text>("Unconscious").text);
		Assert.Equal("+", Get<Text>("Plus").text);
		Assert.Equal("mission [ 1 ]", Get<Text>("Mission").text);
		Assert.Equal(HeliController.bodyRotationMobile.ToString(), Get<Text>("BodyRotation").text);
		Assert.Equal(6.5f, Get<Animator>("RotorAnimator").speed);
		GameManager.GameOver = true;
		Run("frames 2");
		Assert.Equal("Pessengers Saved: 134", Get<Text>("Saved").text);
	}

	[Fact]
	public void Shaking()
	{
		Fly();
		// A single tilt frame must knock out between 8 and 19 passengers without starting the
		// shake sound yet. A longer tilt followed by a reversed one must start it.
		Run("tilt 0.95 0 0", "frames");
		Assert.InRange(GameManager.pessengersdied, 8, 19);
		Assert.False(Get<AudioSource>("ShakeSound").isPlaying);
		Run("tilt 0.95 0 0", "frames 120", "tilt -2 0 0", "frames");
		Assert.True(Get<AudioSource>("ShakeSound").isPlaying);
		Assert.True(Get<AudioSource>("Gunship").isPlaying);
	}
}
