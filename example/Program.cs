// Does the engine's part for the game's scripts: registers the build list, keeps PlayerPrefs in a
// file, and turns the commands typed on standard input into the player's input (see Commands).
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	const string PrefsFile = "playerprefs.txt";

	public static int Main(string[] args)
	{
		bool hunt = args.FirstOrDefault() == "hunt";
		string start = args.Skip(hunt ? 1 : 0).FirstOrDefault() ?? "0";
		if (File.Exists(PrefsFile))
			foreach (string[] p in File.ReadAllLines(PrefsFile).Select(l => l.Split('\t')).Where(p => p.Length == 3))
				Engine.Prefs[p[0]] = p[1] == "int" ? int.Parse(p[2]) : (object)p[2];
		Scenes.Register(hunt);
		var commands = new Commands(Console.Out);
		commands.Run("load " + start);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			bool go = commands.Run(line);
			File.WriteAllLines(PrefsFile, Engine.Prefs.Select(p => $"{p.Key}\t{(p.Value is int ? "int" : "string")}\t{p.Value}"));
			if (!go) break;
		}
		return 0;
	}
}
