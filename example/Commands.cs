// The player's side of the stand-in engine: each typed command becomes input for the next frames, a
// uGUI event, or a contact that the physics engine would report. It holds no rule of the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class Commands
{
	readonly TextWriter output;
	// Contacts that began and go on: each frame they are reported again as Stay, until exit.
	readonly List<(GameObject a, GameObject b, string kind, float speed)> touching = new List<(GameObject, GameObject, string, float)>();
	/// <summary>
	/// Text of the latest click command, kept only to name it in the message Frames prints when a
	/// queued click met no button.
	/// </summary>
	string pendingClick;

	public Commands(TextWriter output)
	{
		this.output = output;
		// Engine.Out is static, so each new Commands also sends the engine's own messages (loads,
		// quits, screenshots) to this writer.
		Engine.Out = output;
	}

	/// <summary>
	/// Throws FormatException on text that is not a number, which Run turns into its cannot-read
	/// message.
	/// </summary>
	static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static bool IsNum(string s) => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

	// Active objects come first where two share a name.
	public static GameObject Find(string name) => Engine.Objects.OrderBy(o => !o.activeInHierarchy).FirstOrDefault(o => o.name == name);

	/// <summary>Runs one command; returns false once the game has quit or the player typed quit.</summary>
	public bool Run(string line)
	{
		// Splits on whitespace but keeps a double-quoted run as one word without its quotes: click
		// "Play Game" gives click and Play Game.
		string[] w = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
		if (w.Length == 0) return true;
		// The words after the first joined by single spaces, so a name like Play Game can be typed
		// with or without quotes.
		string rest = string.Join(" ", w.Skip(1));
		try
		{
			switch (w[0])
			{
				case "frames": Frames(w.Length > 1 ? int.Parse(w[1]) : 1); break;
				case "click":
					pendingClick = rest;
					// Exactly two numeric words are a screen point (click 100 200); anything else,
					// even click 100, is a button label. The click is only queued until the next
					// frame, which clears it after its OnGUI pass.
					if (w.Length == 3 && IsNum(w[1]) && IsNum(w[2])) Engine.Click(Num(w[1]), Num(w[2])); else Engine.Click(rest);
					break;
				// The phase name is matched ignoring case and the finger defaults to 0; the touch
				// shows in Input from the next frame on.
				case "touch": Engine.Touch(Num(w[1]), Num(w[2]), Enum.Parse<TouchPhase>(w[3], true), w.Length > 4 ? int.Parse(w[4]) : 0); break;
				case "key": Engine.Key(Enum.Parse<KeyCode>(w[1], true)); break;
				case "axis": Engine.Axis(w[1], Num(w[2])); break;
				case "tilt": Engine.Tilt(new Vector3(Num(w[1]), Num(w[2]), Num(w[3]))); break;
				case "platform": Engine.Platform(Enum.Parse<RuntimePlatform>(w[1], true)); break;
				case "slider": Slider(w[1], Num(w[2])); break;
				case "call": Call(w[1], w[2], w.Skip(3).ToArray()); break;
				case "collide": case "trigger": Contact(w[0], w[1], w[2], w[3], w.Length > 4 ? Num(w[4]) : 0); break;
				case "particle":
					// OnParticleCollision goes only to the first object, with the second as
					// argument, the given number of times (default 1); nothing is sent if either
					// is missing or inactive.
					if (Live(w[1]) is GameObject a && Live(w[2]) is GameObject b)
						for (int i = w.Length > 3 ? int.Parse(w[3]) : 1; i > 0; i--) a.SendMessage("OnParticleCollision", b);
					break;
				case "load":
					// A number is taken as a build index, anything else as a scene name; an
					// unknown name gives -1.
					int index = IsNum(rest) ? int.Parse(rest) : Engine.SceneIndex(rest);
					if (index < 0) { output.WriteLine($"no scene {rest}"); break; }
					// Ongoing contacts hold the old scene's objects, which the load destroys;
					// clearing them keeps Frames from reporting Stay on those.
					touching.Clear();
					Engine.Load(index);
					break;
				case "show": Show(); break;
				case "where":
					GameObject o = Find(rest);
					if (o == null) output.WriteLine($"no object {rest}");
					else output.WriteLine($"{o.name} position {o.transform.position} euler {o.transform.localEulerAngles} scale {o.transform.localScale} {(o.activeInHierarchy ? "active" : "inactive")}");
					break;
				case "prefs":
					foreach (var p in Engine.Prefs.OrderBy(p => p.Key, StringComparer.Ordinal)) output.WriteLine($"{p.Key} = {p.Value}");
					break;
				case "quit": return false;
				default: output.WriteLine($"unknown command {w[0]}"); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			// Only a missing word, a malformed number or an unknown enum name is reported this
			// way; any other exception leaves Run.
			output.WriteLine($"cannot read \"{line}\"");
		}
		// Even a command other than quit returns false once a script has called Application.Quit.
		return !Engine.QuitRequested;
	}

	void Frames(int n)
	{
		for (int i = 0; i < n && !Engine.QuitRequested; i++)
		{
			// Contacts whose object went inactive or lost its enabled collider are dropped first,
			// so they get no further Stay and no Exit.
			touching.RemoveAll(t => !Touches(t.a, t.b));
			foreach (var t in touching.ToList()) Report(t.a, t.b, t.kind, "Stay", t.speed);
			// A missed click is reported, but the frame has still run in full.
			if (!Engine.Frame()) output.WriteLine($"no button {pendingClick}");
		}
	}

	// The physics engine reports nothing for an inactive object or a disabled collider.
	static bool Touches(GameObject a, GameObject b) =>
		new[] { a, b }.All(o => o.activeInHierarchy && o.GetComponent<Collider>() is Collider c && c.enabled);

	/// <summary>
	/// Prints why and returns null when the object is missing or inactive; callers just stop on
	/// null.
	/// </summary>
	GameObject Live(string name)
	{
		GameObject o = Find(name);
		if (o == null) output.WriteLine($"no object {name}");
		else if (!o.activeInHierarchy) output.WriteLine($"{name} is not active");
		else return o;
		return null;
	}

	void Contact(string kind, string first, string second, string phase, float speed)
	{
		if (!(Live(first) is GameObject a) || !(Live(second) is GameObject b)) return;
		if (!Touches(a, b)) { output.WriteLine($"no contact: {first} and {second} need enabled colliders"); return; }
		// Normalises the typed phase: enter or ENTER becomes Enter, to match message names such as
		// OnCollisionEnter.
		phase = char.ToUpper(phase[0]) + phase.Substring(1).ToLower();
		// At most one ongoing contact per ordered pair and kind: Enter replaces it, any other
		// phase ends it. The pair is matched in the order typed, so collide b a exit does not end
		// collide a b enter.
		touching.RemoveAll(t => t.a == a && t.b == b && t.kind == kind);
		if (phase == "Enter") touching.Add((a, b, kind, speed));
		// The typed phase is reported now; after an Enter, each following frame reports Stay.
		Report(a, b, kind, phase, speed);
	}

	// Sent to both objects, as Unity does: OnCollision* with a Collision, OnTrigger* with the other's collider.
	static void Report(GameObject a, GameObject b, string kind, string phase, float speed)
	{
		foreach (var (self, other) in new[] { (a, b), (b, a) })
		{
			Collider c = other.GetComponent<Collider>();
			// Each side gets the other's Collider; for a collision the relative velocity is speed
			// along z and the single contact normal points from the other object toward this one.
			if (kind == "trigger") self.SendMessage("OnTrigger" + phase, c);
			else self.SendMessage("OnCollision" + phase, new Collision
			{
				collider = c,
				relativeVelocity = new Vector3(0, 0, speed),
				contacts = new[] { new ContactPoint { normal = (self.transform.position - other.transform.position).normalized } }
			});
		}
	}

	void Slider(string name, float value)
	{
		Slider s = Live(name)?.GetComponent<Slider>();
		if (s == null || !s.enabled) output.WriteLine($"no working slider on {name}");
		else s.value = value;
	}

	// A uGUI or animation event: the method on the object's scripts, its arguments read by their types.
	void Call(string name, string method, string[] args)
	{
		GameObject o = Live(name);
		if (o == null) return;
		foreach (MonoBehaviour b in Engine.ComponentsOf(o).OfType<MonoBehaviour>())
		{
			// The first method of that name and argument count, public or not, on the first
			// behaviour that has one; its parameter types decide how the words are read.
			MethodInfo m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
			if (m == null) continue;
			object[] values = m.GetParameters().Select((p, i) => Arg(p.ParameterType, args[i])).ToArray();
			try { m.Invoke(b, values); }
			catch (TargetInvocationException e) { Engine.Log.WriteLine(e.InnerException); }
			// Ends after the first behaviour with a match, even if later ones have the method too.
			return;
		}
		output.WriteLine($"no method {method} on {name}");
	}

	/// <summary>
	/// Any type other than string, int, float or bool is read as an object name, found even if
	/// inactive: a GameObject parameter gets the object, another type that object's component of
	/// the type, and an unknown name null.
	/// </summary>
	static object Arg(Type type, string text)
	{
		if (type == typeof(string)) return text;
		if (type == typeof(int)) return int.Parse(text);
		if (type == typeof(float)) return Num(text);
		if (type == typeof(bool)) return bool.Parse(text);
		GameObject o = Find(text);
		return type == typeof(GameObject) ? o : o?.GetComponent(type);
	}

	void Show()
	{
		foreach (string d in Engine.Drawn) output.WriteLine(d);
		foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			if (o.GetComponent<Text>() is Text t && t.enabled) output.WriteLine($"text {o.name}: \"{t.text}\"");
			if (o.GetComponent<Image>() is Image i && i.enabled)
				output.WriteLine($"image {o.name}: fill {i.fillAmount:0.00}" + (o.GetComponent<CanvasGroup>() is CanvasGroup g ? $" alpha {g.alpha:0.00}" : ""));
			if (o.GetComponent<Menu>() != null || o.GetComponent<playanimation802>() != null)
				output.WriteLine($"menu {o.name} {(o.GetComponent<Animator>().GetBool("isOpen") ? "open" : "closed")}");
			if (o.GetComponent<ParticleEmitter>() is ParticleEmitter p)
				output.WriteLine($"particles {o.name}: emit {(p.emit ? "on" : "off")} emission {p.minEmission:0.##}..{p.maxEmission:0.##} size {p.maxSize:0.##}");
			if (o.GetComponent<AudioSource>() is AudioSource a && a.isPlaying) output.WriteLine($"sound {o.name}: {a.clip.name} pitch {a.pitch:0.00}");
		}
		output.WriteLine($"listener volume {AudioListener.volume:0.##}");
	}
}
