// The start: the zombie game's level 1 (its menu and arena) on the engine stand-in, driven by commands read from standard input:
//   click <label as printed, " / " for a line break>[#n, the n-th control with that label] | type <text> | key <key or button> | wait <seconds> | server <address> <build> <name…> | quit
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Engine.Reset();
		Engine.RegisterLevel(1, "GAME_ZOMBIES_SCENE_01", Scene.Menu);
		Engine.LoadLevelNow(1);
		Engine.Frame();
		int logged = Print(0);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1] : "";
			switch (words[0])
			{
				case "click":
					arg = arg.Replace(" / ", "\n"); // a label as it is printed: " / " for its line breaks
					int hash = arg.LastIndexOf('#');
					if (hash > 0 && int.TryParse(arg.Substring(hash + 1), out int n)) Engine.Click(arg.Substring(0, hash), n);
					else Engine.Click(arg);
					Engine.Run(2 * Engine.Step);
					break;
				case "type": Engine.Type(arg); Engine.Run(2 * Engine.Step); break;
				case "key": Engine.Hold(arg); Engine.Frame(); Engine.Release(arg); Engine.Frame(); break;
				case "wait": Engine.Run(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture)); break;
				case "server":
					string[] server = arg.Split(' ', 3);
					var game = (criar_conectar)UnityEngine.Object.FindObjectOfType(typeof(criar_conectar));
					Engine.AddServer(server[0], 25104, game.gameName, server[2], server[1]);
					Engine.Frame();
					break;
				case "quit": return;
				case "": continue;
				default: Console.WriteLine("? click <label> | type <text> | key <name> | wait <seconds> | server <address> <build> <name> | quit"); continue;
			}
			Console.WriteLine("> " + line);
			logged = Print(logged);
		}
	}

	// What the last frame drew, in draw order, then the log lines that are new.
	static int Print(int logged)
	{
		foreach (Drawn d in Engine.Drawn.Where(d => d.kind != "Texture" && !string.IsNullOrEmpty(d.text)))
			Console.WriteLine("  " + d.kind + ": " + d.text.Replace("\n", " / "));
		foreach (string l in Engine.Log.Skip(logged)) Console.WriteLine("  log: " + l.Split('\n')[0]);
		return Engine.Log.Count;
	}
}
