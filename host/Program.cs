// The start: does the engine's part of loading the game's one scene and playing it, and reads typed
// commands (tap, hold, swipe, wait, type, tilt, screen, quit) from standard input, one a line.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = Setting(args, "--prefs", "GAME_PREFS");
		if (prefs != null)
			PlayerPrefs.FilePath = prefs;

		Scene scene = Scene.Start(Setting(args, "--settings-url", "GAME_SETTINGS_URL"));
		Print(scene.Screen());

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string rest = words.Length > 1 ? words[1] : string.Empty;
			try
			{
				switch (words[0])
				{
					case "": break;
					case "quit": return 0;
					case "tap": scene.Tap(rest); break;
					case "hold":
						int space = rest.LastIndexOf(' ');
						scene.Hold(rest.Substring(0, space), float.Parse(rest.Substring(space + 1), System.Globalization.CultureInfo.InvariantCulture));
						break;
					case "wait": scene.Wait(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); break;
					case "type": scene.Type(rest); break;
					case "tilt": scene.Tilt(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); break;
					case "swipe":
						int gap = rest.LastIndexOf(' ');
						scene.Swipe(rest.Substring(0, gap), float.Parse(rest.Substring(gap + 1), System.Globalization.CultureInfo.InvariantCulture));
						break;
					case "screen": Print(scene.Screen()); break;
					default: Console.WriteLine("? commands: tap NAME, hold NAME SECONDS, swipe NAME DX, wait SECONDS, type TEXT, tilt X, screen, quit"); break;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("! " + e.Message);
			}
		}
		return 0;
	}

	static void Print(System.Collections.Generic.List<string> lines)
	{
		Console.WriteLine("== screen ==");
		foreach (string l in lines)
			Console.WriteLine(l);
		Console.WriteLine("============");
	}

	/// <summary>
	/// A command-line option (--name VALUE) wins over the environment variable; null when neither is given.
	/// </summary>
	static string Setting(string[] args, string option, string variable)
	{
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == option)
				return args[i + 1];
		return Environment.GetEnvironmentVariable(variable);
	}
}
