// Stand-in for the Unity engine (not Unity itself): the frame loop, scenes, time, input, application,
// screen and PlayerPrefs. Engine is what the host (example/ and the tests) drives in Unity's place.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Pending { public MonoBehaviour target; public string method; public float due, repeat; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		internal static readonly List<(AsyncOperation op, int level)> loading = new List<(AsyncOperation, int)>();
		static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
		static int pendingLoad = -1;
		static string clickLabel;
		static Vector2? clickPoint;
		internal static float clock;

		/// <summary>Where the engine prints what it does (loads, OpenURL, Quit, screenshots).</summary>
		public static TextWriter Out = Console.Out;
		/// <summary>Where Debug.Log and the scripts' exceptions go.</summary>
		public static TextWriter Log = Console.Error;
		/// <summary>What the last OnGUI pass drew, in order.</summary>
		public static readonly List<string> Drawn = new List<string>();
		public static bool QuitRequested { get; internal set; }
		public static IDictionary<string, object> Prefs => PlayerPrefs.values;
		public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed);
		public static IEnumerable<Component> ComponentsOf(GameObject o) => o.components.Where(c => !c.destroyed);

		public static void Scene(int index, string name, Action build) => scenes[index] = (name, build);
		public static int SceneIndex(string name) => scenes.Where(s => s.Value.name == name).Select(s => s.Key).DefaultIfEmpty(-1).First();

		/// <summary>Forgets every object, pending call, input and preference, and returns time to its start.</summary>
		public static void Reset()
		{
			Unload();
			PlayerPrefs.values.Clear();
			Input.Clear();
			Input.axes.Clear();
			Input.acceleration = Vector3.zero;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Time.timeScale = 1;
			Time.time = 0;
			Time.frameCount = 0;
			QuitRequested = false;
			AudioListener.volume = 1;
			AudioListener.pause = false;
		}

		public static void Load(int index)
		{
			if (!scenes.TryGetValue(index, out var scene)) { Out.WriteLine($"Level {index} couldn't be loaded: it is not in the build"); return; }
			Unload();
			Application.loadedLevel = index;
			Application.loadedLevelName = scene.name;
			Out.WriteLine($"Loaded scene {index} \"{scene.name}\"");
			scene.build();
			Wake();
		}

		// Awake of every behaviour on an active object that has not yet had it; true if any had.
		static bool Wake()
		{
			List<MonoBehaviour> waking = Live().Where(b => !b.awoken).ToList();
			foreach (MonoBehaviour b in waking) { b.awoken = true; Run(b, "Awake"); }
			return waking.Count > 0;
		}

		internal static void RequestLoad(int index) => pendingLoad = index;

		static void Unload()
		{
			foreach (GameObject o in objects) Kill(o);
			objects.Clear();
			invokes.Clear();
			destroys.Clear();
			loading.Clear();
			pendingLoad = -1;
			Drawn.Clear();
		}

		public static void Click(string label) { clickLabel = label; clickPoint = null; }
		public static void Click(float x, float y) { clickPoint = new Vector2(x, y); clickLabel = null; }
		public static void Touch(float x, float y, TouchPhase phase, int finger = 0) =>
			Input.nextTouches.Add(new Touch { position = new Vector2(x, y), phase = phase, fingerId = finger });
		public static void Key(KeyCode key) => Input.nextKeys.Add(key);
		public static void Axis(string name, float value) => Input.axes[name] = value;
		public static void Tilt(Vector3 acceleration) => Input.acceleration = acceleration;
		public static void Platform(RuntimePlatform platform) => Application.platform = platform;

		// Returns true when a queued click met a button this pass.
		internal static bool Clicked(Rect rect, string text)
		{
			if (clickLabel == text || clickPoint.HasValue && rect.Contains(clickPoint.Value))
			{
				clickLabel = null;
				clickPoint = null;
				return true;
			}
			return false;
		}

		/// <summary>Runs one frame; returns false when a queued click met no button.</summary>
		public static bool Frame()
		{
			Input.Advance();
			for (bool again = true; again;)
			{
				again = Wake();
				foreach (MonoBehaviour b in Live().Where(b => !b.started))
					if (b.enabled && b.gameObject.activeInHierarchy && !b.destroyed) { b.started = true; Run(b, "Start"); again = true; }
			}
			Each("Update");
			foreach (Pending p in invokes.ToList())
			{
				if (p.target.destroyed || !p.target.gameObject.activeInHierarchy || p.due > Time.time + 1e-4f) continue;
				if (p.repeat > 0) p.due += p.repeat; else invokes.Remove(p);
				Run(p.target, p.method);
			}
			Each("LateUpdate");
			Drawn.Clear();
			GUI.color = Color.white;
			Each("OnGUI");
			bool missed = clickLabel != null || clickPoint.HasValue;
			clickLabel = null;
			clickPoint = null;

			foreach (Animation a in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Animation>()).ToList()) a.Tick();
			Time.time += Time.deltaTime;
			Time.frameCount++;
			clock += 1 / 60f;
			foreach (var d in destroys.Where(d => d.due <= Time.time + 1e-4f).ToList())
			{
				destroys.Remove(d);
				if (d.obj is GameObject g) Kill(g);
				else if (d.obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			objects.RemoveAll(o => o.destroyed);
			foreach (var l in loading.ToList())
			{
				// Each frame adds a quarter, so an async load completes on the fourth frame after
				// it was started; in Unity progress follows the actual loading.
				l.op.progress = Math.Min(1, l.op.progress + 0.25f);
				if (l.op.progress >= 1) { loading.Remove(l); pendingLoad = l.level; }
			}
			if (pendingLoad >= 0) Load(pendingLoad);
			return !missed;
		}

		static void Kill(GameObject o)
		{
			o.destroyed = true;
			foreach (Component c in o.components) c.destroyed = true;
			foreach (Transform t in o.transform.children.ToList()) Kill(t.gameObject);
		}

		static List<MonoBehaviour> Live() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Each(string method)
		{
			foreach (MonoBehaviour b in Live())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Run(b, method);
		}

		// Unity logs a script's exception and goes on with the frame.
		static void Run(MonoBehaviour b, string method)
		{
			try { b.Call(method); }
			catch (TargetInvocationException e) { Log.WriteLine($"{b.GetType().Name}.{method}: {e.InnerException}"); }
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		/// <summary>
		/// Fixed here at timeScale/60 per frame, e.g. 1/60 s at timeScale 1 and 0 when paused;
		/// Unity measures the real time the frame took.
		/// </summary>
		public static float deltaTime => timeScale / 60f;
		public static float smoothDeltaTime => deltaTime;
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { Escape, F }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum RuntimePlatform { LinuxPlayer = 13, Android = 11 }
	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly List<Touch> nextTouches = new List<Touch>();
		internal static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static Touch[] current = new Touch[0];
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		internal static void Advance()
		{
			current = nextTouches.ToArray();
			keys = new HashSet<KeyCode>(nextKeys);
			nextTouches.Clear();
			nextKeys.Clear();
		}
		internal static void Clear() { nextTouches.Clear(); nextKeys.Clear(); Advance(); }

		public static Touch[] touches => (Touch[])current.Clone();
		public static int touchCount => current.Length;
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		/// <summary>
		/// Same as GetKey here, and a queued key lasts only the next frame; in Unity GetKeyDown is
		/// true only in the frame the key went down, GetKey while it is held.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
		public static Vector3 acceleration { get; internal set; }
	}

	public class AsyncOperation
	{
		public float progress { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.LinuxPlayer;
		/// <summary>
		/// Only Android counts as mobile here; Unity also counts iOS.
		/// </summary>
		public static bool isMobilePlatform => platform == RuntimePlatform.Android;

		public static void LoadLevel(int index) => Engine.RequestLoad(index);
		public static void LoadLevel(string name)
		{
			int index = Engine.SceneIndex(name);
			if (index < 0) Engine.Out.WriteLine($"Level '{name}' couldn't be loaded: it is not in the build");
			else LoadLevel(index);
		}
		public static AsyncOperation LoadLevelAsync(int index)
		{
			var op = new AsyncOperation();
			Engine.loading.Add((op, index));
			return op;
		}

		public static void OpenURL(string url) => Engine.Out.WriteLine("OpenURL " + url);
		public static void Quit() { Engine.Out.WriteLine("Application.Quit"); Engine.QuitRequested = true; }

		// Writes a blank PNG of the screen's size times superSize: there is no renderer to read.
		public static void CaptureScreenshot(string filename, int superSize)
		{
			int w = Screen.width * superSize, h = Screen.height * superSize;
			var data = new MemoryStream();
			using (var z = new ZLibStream(data, CompressionLevel.Fastest, true)) z.Write(new byte[(w * 3 + 1) * h]);
			using (var f = File.Create(filename))
			{
				f.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
				Chunk(f, "IHDR", Big(w).Concat(Big(h)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray());
				Chunk(f, "IDAT", data.ToArray());
				Chunk(f, "IEND", new byte[0]);
			}
			Engine.Out.WriteLine($"Screenshot {filename} ({w}x{h})");
		}

		static byte[] Big(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

		static void Chunk(Stream f, string type, byte[] body)
		{
			byte[] typed = type.Select(ch => (byte)ch).Concat(body).ToArray();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in typed)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
			}
			f.Write(Big(body.Length));
			f.Write(typed);
			f.Write(Big((int)~crc));
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here; Unity reports the real screen or window size.
		/// </summary>
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
		public static int sleepTimeout { get; set; }
		public static bool lockCursor { get; set; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }
	public static class Cursor { public static bool visible { get; set; } = true; }

	public static class Handheld
	{
		/// <summary>
		/// Both do nothing here; on a device Unity sets and shows the system's activity indicator.
		/// </summary>
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log.WriteLine(message);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held only in memory here; Unity writes PlayerPrefs to disk itself.
		/// </summary>
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Resources
	{
		// The game's art and sounds are not here: a blank asset of that type, named after the path.
		public static Object Load(string path, Type systemTypeInstance)
		{
			// Any path yields an asset here, where Unity gives null when nothing is at that path.
			var asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
