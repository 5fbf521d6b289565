using System.Collections.Generic;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the start does: builds a scene, feeds input, steps frames.
static class GameRun
{
	/// <summary>
	/// Tests share glob's static state and run one at a time, so Load resets everything a test may
	/// have changed.
	/// </summary>
	public static void Load(int level, int spawns = 2, int seed = 1)
	{
		glob.PLAYERS = 0;
		glob.gamespeed = glob.gamerunratio = glob.gamestoptimeratio = 1f;
		glob.timehax_on = 0f;
		glob.draw_hitboxes = false;
		// Slot 1 plays character 1 and slot 2 character 0, named Reimu and Sakuya in the tests.
		glob.character_1 = 1;
		glob.character_2 = 0;
		glob.bot_level_1 = glob.bot_level_2 = glob.bot_level_3 = 0;
		glob.PTRAIL = "";
		// A fixed seed makes random idles and bot choices repeat.
		UnityEngine.Random.seed = seed;
		Scenes.Spawns = spawns;
		EngineHost.SceneBuilder = Scenes.Build;
		EngineHost.Errors.Clear();
		Input.SetFrame(new string[0], new Dictionary<string, float>());
		EngineHost.Load(level);
	}

	// a battle with both players landed on the stage
	public static void Battle()
	{
		Load(2);
		Run(40);
	}

	public static void Run(int frames, params string[] held) { Run(frames, new Dictionary<string, float>(), held); }

	public static void Run(int frames, Dictionary<string, float> axes, params string[] held)
	{
		for (int i = 0; i < frames; i++)
		{
			// Input is set each frame, so held keys stay down for the whole run.
			Input.SetFrame(held, axes);
			EngineHost.Step();
		}
	}

	public static CharVars Player(int slot)
	{
		foreach (GameObject p in GameObject.FindGameObjectsWithTag("PLAYERS"))
			if (p.GetComponent<CharVars>().controlslot == slot - 1) return p.GetComponent<CharVars>();
		return null;
	}

	// a full list of waves that already struck, all fresh, slot 5 the oldest
	public static void FullOfFreshWaves(CharVars w)
	{
		// Slots 0 to 18 hold waves 100 to 118; slot 5 has time 120 against 140 for the rest.
		for (int i = 0; i < 19; i++)
		{
			w.storm_offenders[i] = 100 + i;
			w.storm_offenders_time[i] = i == 5 ? 120 : 140;
		}
		w.storm_offenders_number = 19;
	}

	public static int Count(string name)
	{
		int n = 0;
		foreach (GameObject go in EngineHost.Live()) if (go.name == name) n++;
		return n;
	}
}
