/*
 * Runs the game's scripts without the Unity player: parses the scene, frame count, input script
 * and flags, seeds UnityEngine.Random, and loads the first scene through EngineHost with a builder
 * that logs each load and calls Scenes.Build. On each frame, the input script's held names and
 * axes for that frame go into Input before EngineHost.Step runs the frame. Report prints a
 * snapshot every N frames and on the final requested frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

// Stands in for the Unity player: builds the scene asked for, feeds the input script frame by frame and prints what happens.
//   dotnet run --project example -- SCENE FRAMES [INPUT|-] [--every N] [--spawns N] [--seed N]
// INPUT lines: "FROM[-TO] NAME[=VALUE]" hold a button or key (or set an axis) over those frames; "#" starts a comment.
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine("usage: SCENE FRAMES [INPUT|-] [--every N] [--spawns N] [--seed N]");
			return 2;
		}
		int scene = int.Parse(args[0]), frames = int.Parse(args[1]), every = 60, seed = 1;
		string input = null;
		// Each flag takes the next argument as its value. Any other argument is the input path,
		// and a later one replaces an earlier one.
		for (int i = 2; i < args.Length; i++)
		{
			if (args[i] == "--every") every = int.Parse(args[++i]);
			else if (args[i] == "--spawns") Scenes.Spawns = int.Parse(args[++i]);
			else if (args[i] == "--seed") seed = int.Parse(args[++i]);
			else input = args[i];
		}
		// With no input argument the script is empty, so nothing is ever held; "-" reads the
		// script from standard input instead of a file.
		Script script = new Script(input == null ? new string[0] : input == "-" ? Console.In.ReadToEnd().Split('\n') : File.ReadAllLines(input));

		UnityEngine.Random.seed = seed;
		// The builder also runs for loads that scripts request later, so each level change is
		// logged with the host's frame count at that moment.
		EngineHost.SceneBuilder = level => { Console.WriteLine("frame " + EngineHost.Frame + ": level " + level + " loaded"); Scenes.Build(level); };
		EngineHost.Load(scene);
		for (int f = 0; f < frames && !EngineHost.Quit; f++)
		{
			// Input goes in before Step, so during frame f the scripts see the script's state for
			// f, and a name first held on f counts as pressed down on f.
			script.Apply(f);
			EngineHost.Step();
			// With every 60 and 150 frames, reports print after frames 60, 120 and 150.
			if ((f + 1) % every == 0 || f + 1 == frames) Report();
		}
		if (EngineHost.Quit) Console.WriteLine("frame " + EngineHost.Frame + ": quit");
		Console.WriteLine("GUI draws of the last frame:");
		foreach (GUI.Draw d in GUI.draws) Console.WriteLine("  " + d.texture + " " + d.rect + " " + d.color);
		Console.WriteLine(EngineHost.Errors.Count + " script errors");
		return EngineHost.Errors.Count == 0 ? 0 : 1;
	}

	static void Report()
	{
		Console.WriteLine("frame " + EngineHost.Frame + " (level " + EngineHost.LoadedLevel + ")");
		// Every PLAYERS object is read through its CharVars. controlslot counts from 0, so slot 0
		// prints as P1, and Character_ID 0 prints as Sakuya while any other value prints as Reimu.
		foreach (GameObject p in GameObject.FindGameObjectsWithTag("PLAYERS"))
		{
			CharVars v = p.GetComponent<CharVars>();
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  P{0} {1} x={2:F2} y={3:F2} frame={4:F0} damage={5:F1} stock={6}",
				v.controlslot + 1, v.Character_ID == 0 ? "Sakuya" : "Reimu", p.transform.position.x, p.transform.position.y, v.frame, v.damage_total, v.stock));
		}
		if (EngineHost.LoadedLevel == 1 && GameObject.Find("p1_select") != null)
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  cursors P1 {0} P2 {1}, picks character_1={2} character_2={3}, camera {4}",
				GameObject.Find("p1_select").transform.position, GameObject.Find("p2_select").transform.position, glob.character_1, glob.character_2, GameObject.Find("Main Camera").transform.position));
		if (EngineHost.LoadedLevel == 2)
		{
			AudioSource music = GameObject.Find("Main Camera").GetComponent<AudioSource>();
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  camera {0}, music {1} {2}, gamerunratio {3}, timehax_on {4:F0}",
				GameObject.Find("Main Camera").transform.position, music.clip.name, music.isPlaying ? "playing" : "paused", glob.gamerunratio, glob.timehax_on));
		}
		Console.WriteLine("  shown: " + string.Join(", ", EngineHost.Live().Where(g => g.tag != "Untagged" && g.renderer != null && g.renderer.enabled).Select(g => g.tag).Distinct()));
		// Only root objects are counted, grouped by name in name order; three roots named
		// PlayerSpawn print as "PlayerSpawn x3".
		IEnumerable<string> counts = EngineHost.Live().Where(g => g.transform.parent == null).GroupBy(g => g.name)
			.OrderBy(g => g.Key).Select(g => g.Key + (g.Count() > 1 ? " x" + g.Count() : ""));
		Console.WriteLine("  objects: " + string.Join(", ", counts));
	}

	// the input script: which names are held, and which axes are set, on each frame
	class Script
	{
		/// <summary>
		/// One entry per script line: an inclusive frame span, a name, and an axis value, or NaN
		/// for a held button or key.
		/// </summary>
		readonly List<(int from, int to, string name, float value)> lines = new List<(int, int, string, float)>();

		public Script(IEnumerable<string> text)
		{
			foreach (string raw in text)
			{
				// Text after '#' is dropped and blank lines are skipped. For example, "10-20
				// Fire1" gives (10, 20, Fire1, NaN) and "5 Horizontal=-1" gives (5, 5, Horizontal,
				// -1).
				string line = raw.Split('#')[0].Trim();
				if (line == "") continue;
				string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				string[] span = parts[0].Split('-');
				string[] named = parts[1].Split('=');
				int from = int.Parse(span[0]);
				lines.Add((from, span.Length > 1 ? int.Parse(span[1]) : from, named[0], named.Length > 1 ? float.Parse(named[1], CultureInfo.InvariantCulture) : float.NaN));
			}
		}

		public void Apply(int frame)
		{
			// Held names and axes are rebuilt from scratch on each frame, so a name is released on
			// the frame after its span ends. Where two axis lines cover the same frame, the later
			// line wins.
			List<string> held = new List<string>();
			Dictionary<string, float> axes = new Dictionary<string, float>();
			foreach (var l in lines)
				if (frame >= l.from && frame <= l.to)
				{
					if (float.IsNaN(l.value)) held.Add(l.name);
					else axes[l.name] = l.value;
				}
			Input.SetFrame(held, axes);
		}
	}
}
