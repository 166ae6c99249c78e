using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the scenes of example/ through its commands, from empty PlayerPrefs.
public abstract class Play
{
	readonly StringWriter output = new StringWriter();
	readonly Commands commands;

	protected Play(bool hunt = false)
	{
		Engine.Reset();
		Engine.Log = TextWriter.Null;
		Scenes.Register(hunt);
		commands = new Commands(output);
	}

	// Runs the commands and returns what they printed.
	protected string Run(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach (string line in lines) commands.Run(line);
		return output.ToString();
	}

	protected static GameObject Find(string name) => Commands.Find(name);
	protected static T Get<T>(string name) => Find(name).GetComponent<T>();
	protected static int Int(string key) => PlayerPrefs.GetInt(key);
	protected static string Str(string key) => PlayerPrefs.GetString(key);
	protected static bool Open(string menu) => Get<Animator>(menu).GetBool("isOpen");

	// A level with help off, on-screen buttons picked, and the helicopter lifted off.
	protected void Fly(int level = 1)
	{
		PlayerPrefs.SetInt("NoHelp", 1);
		PlayerPrefs.SetInt("level", level);
		Run("load HeliScene_" + level, "frames", "click 300 400", "frames 120");
	}
}
