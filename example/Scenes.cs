// Builds each scene of the build list in code, as Unity would load it from its scene file: the objects,
// their components and the references that the inspector would hold. The art and sounds are blank
// placeholders named after what they stand for.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Registers the build list for one game: scene 0 is the hunting or helicopter menu, then ten
	/// Loading and gameplay pairs; only the helicopter build also gets the level menu at 21 and a
	/// Gameplay scene at 22.
	/// </summary>
	public static void Register(bool hunt)
	{
		// The cast to Action lets the conditional choose between two method groups.
		Engine.Scene(0, hunt ? "MainMenu" : "HeliMainMenu", hunt ? (Action)HuntingMenu : HeliMenu);
		for (int k = 1; k <= 10; k++)
		{
			// Pair k takes indices 2k-1 and 2k: k = 3 gives Loading at 5 and HeliScene_3 at 6. All
			// ten Loading scenes share one name, so a load by that name reaches only one of them.
			Engine.Scene(2 * k - 1, "Loading", hunt ? (Action)HuntingLoading : HeliLoading);
			// Every HeliScene_k, and scene 22 too, builds the same objects through Gameplay.
			Engine.Scene(2 * k, "HeliScene_" + k, Gameplay);
		}
		if (hunt) return;
		Engine.Scene(21, "Menu", LevelMenu);
		Engine.Scene(22, "Gameplay", Gameplay);
	}

	static GameObject Obj(string name, params Type[] types) => new GameObject(name, types);

	static GameObject Child(GameObject parent, string name, params Type[] types)
	{
		GameObject g = new GameObject(name, types);
		g.transform.parent = parent.transform;
		return g;
	}

	static GameObject Inactive(string name, params Type[] types)
	{
		GameObject g = Obj(name, types);
		// Deactivated right after creation, so the Awake pass that Engine.Load runs after building
		// skips this object's behaviours until it is activated.
		g.SetActive(false);
		return g;
	}

	static GameObject Tagged(string name, string tag, params Type[] types)
	{
		GameObject g = Obj(name, types);
		g.tag = tag;
		return g;
	}

	/// <summary>
	/// Makes an object named name with T first and the extra component types after it, and returns
	/// its T.
	/// </summary>
	static T Add<T>(string name, params Type[] more) where T : Component => Obj(name, new[] { typeof(T) }.Concat(more).ToArray()).GetComponent<T>();

	static AudioClip Clip(string name, float length = 1) => new AudioClip { name = name, length = length };
	static Texture2D Tex(string name) => new Texture2D { name = name };
	static Menu MenuObj(string name) => Add<Menu>(name, typeof(Animator));

	/// <summary>
	/// Three objects Gun0 to Gun2, all active for the menu or all inactive for the loading screen.
	/// </summary>
	static GameObject[] Guns(bool active) =>
		Enumerable.Range(0, 3).Select(i => active ? Obj("Gun" + i) : Inactive("Gun" + i)).ToArray();

	static void SoundOn(GameObject g, string clip, bool loop = false)
	{
		AudioSource a = g.GetComponent<AudioSource>();
		// Looping clips get length 30, one-shots 1.
		a.clip = Clip(clip, loop ? 30 : 1);
		a.loop = loop;
	}

	static void HeliMenu()
	{
		// The menu object also carries an AudioSource and a takeScreenshot behaviour.
		var menu = Add<HeliMainMenuScript>("HeliMainMenu", typeof(AudioSource), typeof(takeScreenshot));
		menu.screenBG = Tex("menu background");
		menu.clickFX = Clip("click");
		menu.backFX = Clip("back");
	}

	static void HuntingMenu()
	{
		var menu = Add<MainMenuScript>("MainMenu", typeof(AudioSource), typeof(takeScreenshot));
		menu.screenBG = Tex("menu background");
		menu.clickFX = Clip("click");
		menu.backFX = Clip("back");
		menu.guns = Guns(true);
	}

	/// <summary>
	/// Both behaviours sit on one object and no references are set.
	/// </summary>
	static void HeliLoading() => Obj("Loading", typeof(HeliLoadingScript), typeof(TapToContinue));

	static void HuntingLoading()
	{
		var loading = Add<LoadingScreenScript>("Loading");
		// The LOADING... text starts inactive, so show does not list it until it is activated.
		loading.loadingText = Inactive("LoadingText", typeof(Text));
		loading.loadingText.GetComponent<Text>().text = "LOADING...";
		loading.guns = Guns(false);
	}

	// The uGUI level menu and shop; its buttons are the methods that "call" reaches.
	static void LevelMenu()
	{
		Obj("MenuManger", typeof(MenuManger));
		// Each SoundOn sets a clip on the object's own AudioSource; in this scene only Music
		// loops.
		SoundOn(Obj("CoinsCounter", typeof(Text), typeof(AudioSource), typeof(counter_coins)), "coins");
		SoundOn(Obj("Energy", typeof(Text), typeof(AudioSource), typeof(energy_count)), "energy");
		Obj("EnergyBar", typeof(RectTransform), typeof(recttransfromenergy));
		Obj("CoinsTotal", typeof(Text), typeof(settext2));
		Obj("SoundLabel", typeof(Text), typeof(textbool));
		Obj("Selected", typeof(Text), typeof(settexttoselected));
		var lockOrFly = Add<lock_or_fly>("LockOrFly");
		lockOrFly.locktex = Obj("Lock");
		lockOrFly.fly = Obj("Fly");
		Obj("LoadingBar", typeof(RectTransform), typeof(thisrecttransform));
		Obj("LoadingPercent", typeof(Text), typeof(settext4));
		Obj("LoadingDots", typeof(Text), typeof(settext3));
		SoundOn(Obj("Music", typeof(AudioSource), typeof(soundController)), "menu music", true);
	}

	// Every gameplay scene: the helicopter, its camera, the level's objects, menus and read-outs.
	static void Gameplay()
	{
		// The manager object carries both gamplaymanager and GameManager, and its AudioSource
		// holds the looping level music.
		var manager = Obj("GameManager", typeof(AudioSource), typeof(gamplaymanager), typeof(GameManager));
		SoundOn(manager, "level music", true);
		var game = manager.GetComponent<GameManager>();
		var menus = manager.GetComponent<gamplaymanager>();
		game.Levelclear_menu = MenuObj("Levelclear");
		game.Pause_Menu = MenuObj("Pause");
		game.GameOver_Menu = MenuObj("GameOver");
		game.gameplaymenu = MenuObj("gameplay");
		// One cockpit Menu is shared by GameManager.cockpit, gamplaymanager.cockpit and
		// gamplaymanager.CurrentMenu, so all three refer to the same object.
		game.cockpit = menus.cockpit = menus.CurrentMenu = MenuObj("cockpit");
		game.Manager = menus;
		// The land-slowly text has its own AudioSource with a one-shot clip.
		game.landslowly = Add<Text>("LandSlowly", typeof(AudioSource));
		SoundOn(game.landslowly.gameObject, "land slowly");
		game.pessengersdied_text = Add<Text>("PassengersLost");
		game.controlsBg = Tex("controls background");

		var help = Add<Help>("Help");
		help.canvas = Inactive("HelpCanvas");

		var finish = Tagged("Finish", "Finish", typeof(Collider));
		// Finish sits at the same point as LandingPoint2 below.
		finish.transform.position = new Vector3(-472.83f, 22f, 522.9f);

		// The helicopter is tagged Player and carries all its behaviours on one object; its
		// Collider lets collide and trigger commands reach it.
		var heli = Tagged("Gunship", "Player", typeof(Rigidbody), typeof(Animation), typeof(AudioSource), typeof(Collider),
			typeof(FlightOnHit), typeof(DamageManager), typeof(RadarSystem), typeof(shakingdetection), typeof(AccelerometerCalibrator), typeof(HeliController));
		heli.GetComponent<Animation>().clip = new AnimationClip { name = "rotor" };
		var hc = heli.GetComponent<HeliController>();
		hc.finish = finish;
		hc.myBody = Child(heli, "Body").transform;
		// Two wheel children with RotateTyres, which turn only while RotateTyres.rotateTyre is
		// set.
		hc.wheels = new[] { Child(heli, "Wheel1", typeof(RotateTyres)), Child(heli, "Wheel2", typeof(RotateTyres)) };
		// Water is a tagged child of the helicopter with its own emitter, and WaterStream a child
		// of that.
		var water = Child(heli, "Water", typeof(ParticleEmitter));
		water.tag = "Water";
		Child(water, "WaterStream", typeof(ParticleEmitter), typeof(Water2));
		hc.heliAudio = heli.GetComponent<AudioSource>();
		hc.lightMat = new Material { name = "light" };
		hc.Blockage = Tex("blockage");
		hc.controlsBg = Tex("controls background");
		hc.controlsLabel = Tex("controls label");
		hc.gameSkin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle() } };
		hc.LowerY = 10;
		hc.UpperY = 300;
		hc.sliderValues = Add<Slider>("Slider2D");
		hc.staystraight_text = Add<Text>("WarningText");
		hc.myredimage = Add<Image>("RedImage", typeof(CanvasGroup));
		// The red image starts fully transparent.
		hc.myredimage.GetComponent<CanvasGroup>().alpha = 0;
		hc.staybar = MenuObj("FinishBar");
		hc.staybar1 = MenuObj("BoundaryBar");
		hc.buttonLeft = Obj("LeftButton");
		hc.buttonRight = Obj("RightButton");
		hc.leftRightButtons = new[] { hc.buttonLeft, hc.buttonRight };
		// One helicopter object is the player for GameManager, gamplaymanager and Help.
		game.Player = menus.player = help.player = heli;

		var camera = Tagged("Main Camera", "MainCamera", typeof(Camera), typeof(AudioSource), typeof(JetSounds), typeof(SmoothFollowBB), typeof(camerashake), typeof(LODcam));
		camera.GetComponent<JetSounds>().beforeTakeOff = Clip("engine idle");
		camera.GetComponent<JetSounds>().afterTakeOff = Clip("engine flight");
		camera.GetComponent<camerashake>().finish = finish;
		// Only element 12 is set here, so LODcam's lodDistances must already hold at least 13
		// entries or this line throws.
		camera.GetComponent<LODcam>().lodDistances[12] = 300;

		Obj("HeliForAnimation", typeof(Animation)).GetComponent<Animation>().clip = new AnimationClip { name = "landing", length = 5 };
		var plane = Obj("plane", typeof(Pause), typeof(LevelTimer));
		var pause = plane.GetComponent<Pause>();
		// All three dialogs start inactive.
		pause.PauseMenu = Inactive("PauseMenu");
		pause.GameOverDialog = Inactive("GameOverDialog");
		pause.MissionCompdialog = Inactive("MissionCompDialog");
		pause.bgBars = Obj("bgBars");
		pause.patients = Obj("patients");
		pause.click = Clip("click");
		help.plane = plane;
		for (int i = 1; i <= 2; i++)
		{
			// Each landing point has a capsule collider, a renderer and a link to the Pause on
			// plane.
			var point = Add<LandingPoint>("LandingPoint" + i, typeof(CapsuleCollider), typeof(MeshRenderer));
			point.plane = pause;
			// i = 1 gives z 422.9 and i = 2 gives z 522.9, the Finish position; x and y match
			// Finish.
			point.transform.position = new Vector3(-472.83f, 22f, 322.9f + 100 * i);
		}

		var fire = Add<FireScript>("Fire", typeof(AudioSource), typeof(Collider));
		// The fire is 12 units lower than the landing points and at z 372.9, 50 short of the first
		// one.
		fire.transform.position = new Vector3(-472.83f, 10f, 372.9f);
		fire.outerCore = Child(fire.gameObject, "outerCore", typeof(ParticleEmitter));
		fire.innerCore = Child(fire.gameObject, "innerCore", typeof(ParticleEmitter));
		foreach (var core in new[] { fire.outerCore, fire.innerCore })
		{
			var e = core.GetComponent<ParticleEmitter>();
			// Both cores get emission 40..80 and size 4, which show prints as emission 40..80 size
			// 4.
			e.minEmission = 40;
			e.maxEmission = 80;
			e.maxSize = 4;
		}
		fire.smoke = Child(fire.gameObject, "smoke", typeof(ParticleEmitter));
		// Smoke sits 8 units above the fire, set relative to its parent.
		fire.smoke.transform.localPosition = new Vector3(0, 8, 0);

		var levels = Add<levelsmanager>("Levels");
		// Eight children level1 to level8, assigned to the manager's eight fields in order.
		var roots = Enumerable.Range(1, 8).Select(i => Child(levels.gameObject, "level" + i)).ToArray();
		(levels.level1, levels.level2, levels.level3, levels.level4) = (roots[0], roots[1], roots[2], roots[3]);
		(levels.level5, levels.level6, levels.level7, levels.level8) = (roots[4], roots[5], roots[6], roots[7]);

		SoundOn(Obj("audio_source2", typeof(AudioSource)), "coin");
		// These three colliders differ only in name and tag.
		Tagged("boundry", "boundry", typeof(Collider));
		Tagged("Building", "Environment", typeof(Collider));
		Tagged("Barrier", "Barrier", typeof(Collider));
		Obj("Coin", typeof(Collider), typeof(coinstrigger));
		Obj("ScoreZone", typeof(Collider), typeof(istriggerenterscore));
		Obj("CoinAnimation", typeof(Animation), typeof(playanimatoin1)).GetComponent<Animation>().clip = new AnimationClip { name = "coin" };
		Obj("ScoreAnimation", typeof(Animation), typeof(playanimatoin)).GetComponent<Animation>().clip = new AnimationClip { name = "score" };

		// Read-outs of the timers, the instruments and the counts.
		Obj("FinishPercent", typeof(Text), typeof(settext5));
		Obj("BoundaryPercent", typeof(Text), typeof(settext6));
		Obj("FinishFill", typeof(Image), typeof(fillthisimage));
		Obj("BoundaryFill", typeof(Image), typeof(fillthisimage2));
		Obj("FinishBarScale", typeof(RectTransform), typeof(thisrecttransform2));
		var instruments = Add<isopentrue>("Instruments");
		instruments.text1 = Add<Text>("Speed");
		instruments.text2 = Add<Text>("Altitude");
		instruments.altitudeimage = Add<Image>("AltitudeIndicator");
		instruments.slideimage = Add<Image>("SpeedIndicator");
		var needle = Add<RotatingSpeedNeedle>("Needle", typeof(RectTransform));
		needle.myvalues = hc.sliderValues;
		needle.tex = Add<Text>("NeedleNumber");
		Obj("Points", typeof(Text), typeof(settext));
		Obj("Coins", typeof(Text), typeof(settext2));
		Obj("Saved", typeof(Text), typeof(savedtext));
		Obj("Unconscious", typeof(Text), typeof(pessengersdied));
		Obj("BodyRotation", typeof(Text), typeof(textCheck));
		Obj("Plus", typeof(Text), typeof(setmytext));
		Obj("Mission", typeof(Text), typeof(settexttoselected));
		Obj("RotorAnimator", typeof(Animator), typeof(animspeed));
		SoundOn(Obj("ShakeSound", typeof(AudioSource), typeof(settextgyro)), "shake");
		Obj("Message", typeof(Text), typeof(ShowText));
		Obj("Panel", typeof(Animator), typeof(playanimation802));

		// Props.
		Obj("Fence", typeof(Collider), typeof(Fence));
		Obj("Crate", typeof(Rigidbody), typeof(velocityMinimizer));
		// The rock's Rigidbody starts with gravity off.
		Obj("Rock", typeof(Rigidbody), typeof(usegravity)).GetComponent<Rigidbody>().useGravity = false;
		Obj("Debris", typeof(destroy));
		var hidden = Obj("Hidden", typeof(MeshRenderer));
		Child(hidden, "HiddenPart", typeof(MeshRenderer));
		// HideZone's DisableObjects is handed the Hidden object, which has one renderer child.
		Obj("HideZone", typeof(Collider), typeof(DisableObjects)).GetComponent<DisableObjects>().theObject = hidden;
		Obj("ShowZone", typeof(Collider), typeof(MeshRenderer), typeof(ToggleObjectTrigger));
		var pivot = Obj("Pivot", typeof(MeshFilter));
		// A one-triangle mesh with vertices on the x, z and y unit axes; RotatePivot180 is added
		// only after it is set.
		pivot.GetComponent<MeshFilter>().mesh = new Mesh { vertices = new[] { new Vector3(1, 0, 0), new Vector3(0, 0, 1), new Vector3(0, 1, 0) }, triangles = new[] { 0, 1, 2 } };
		pivot.AddComponent<RotatePivot180>();
		Obj("Glow", typeof(MeshRenderer), typeof(RotateGlow));
		Obj("River", typeof(MeshRenderer), typeof(Scroll_Mapping));
		Obj("Car", typeof(RotateCar));
		Obj("Truck", typeof(MoveForward));
		Obj("Glass", typeof(MeshRenderer), typeof(Test));
	}
}
