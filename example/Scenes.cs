/*
 * Builds each level's objects in code when the host loads it: the intro camera and feature art for
 * level 0, the select camera and two player cards for level 1, and for level 2 the stage,
 * drop-through platform, limit markers, light, sky and Spawns spawn points. Every object passes
 * through Make, which registers it with EngineHost so that its components start on the next Step.
 */
using UnityEngine;

// The three scenes that the game loads by number, built in code with the objects and tags that its scripts look for.
public static class Scenes
{
	/// <summary>
	/// Sets how many PlayerSpawn objects level 2 gets, and is changed by --spawns. The x position
	/// cycles through eight values, so a ninth spawn reuses -4.
	/// </summary>
	public static int Spawns = 2;

	public static void Build(int level)
	{
		if (level == 0)
		{
			Make("Main Camera", Vector3.zero).AddComponent("INTROCAM");
			for (int i = 1; i <= 4; i++) Shown("feature" + i, new Vector3(0, 0, 10));
			Shown("SHOTS", new Vector3(0, 0, 10));
		}
		if (level == 1)
		{
			Make("Main Camera", Vector3.zero).AddComponent("character_select_cam");
			for (int i = 1; i <= 4; i++) Shown("feature" + i, new Vector3(0, 0, 10));
			for (int i = 1; i <= 2; i++)
				((player_card)Make("player_card" + i, new Vector3(-6 + 4 * i, -4, 15)).AddComponent("player_card")).player = i;
		}
		if (level == 2)
		{
			Make("Main Camera", new Vector3(0, 0, -17)).AddComponent("AllCameras");
			GameObject stage = Shown("STAGE", new Vector3(0, -3, 0));
			BoxCollider box = (BoxCollider)stage.AddComponent("BoxCollider");
			box.size = new Vector3(24, 4, 6);
			GameObject platform = Shown("GoThroughPlatforms", new Vector3(0, 2.5f, 0));
			platform.transform.localScale = new Vector3(6, 0.2f, 1);
			platform.AddComponent("GhostPlatform");
			// Each limit comes as two markers with the smaller corner first; for example, the
			// camera bounds run from (-16, -6) to (16, 14).
			Marker("CAM_LIM", -16, -6); Marker("CAM_LIM", 16, 14);
			Marker("BLAST_LIM", -30, -16); Marker("BLAST_LIM", 30, 24);
			Marker("REVIVE", 0, 6);
			Marker("DEATH_STAR", 0, 18);
			GameObject light = Make("Directional light", new Vector3(0, 10, -5));
			((Light)light.AddComponent("Light")).color = new Color(1f, 0.9f, 0.8f);
			light.AddComponent("A_LIGHT");
			((CLOUD_SPINNER)Shown("SKY", new Vector3(0, 0, 60)).AddComponent("CLOUD_SPINNER")).rotspeed = 0.1f;
			float[] spawnX = { -4, 4, -8, 8, -2, 2, -10, 10 };
			for (int i = 0; i < Spawns; i++) Make("PlayerSpawn", new Vector3(spawnX[i % 8], 1, 0)).AddComponent("PlayerSpawn");
		}
	}

	static GameObject Make(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		EngineHost.Register(go);
		return go;
	}

	static GameObject Shown(string tag, Vector3 position)
	{
		GameObject go = Make(tag, position);
		go.tag = tag;
		go.AddComponent("Renderer");
		return go;
	}

	/// <summary>
	/// Markers get a tag but no renderer, so Report's shown line never lists them.
	/// </summary>
	static void Marker(string tag, float x, float y) { Make(tag, new Vector3(x, y, 0)).tag = tag; }
}
