/*
 * Each test loads a scene by build index, or sets up a battle with GameRun.Battle, runs it a given
 * number of frames while holding named inputs or analog axis values, and then checks scene
 * objects, the glob and AllCameras statics and the GUI draws recorded that frame. Index 0 is the
 * intro, 1 character select and 2 the battle, as the LoadedLevel checks show.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 1-4, 12 and 13: intro, select, battle setup and camera, spawn, HUD, pause and leave.
public class StartTests
{
	/// <summary>
	/// True only when every object with the tag has its renderer enabled, so a tag with no objects
	/// also counts as shown, since All is true on an empty set.
	/// </summary>
	static bool Shown(string tag) { return GameObject.FindGameObjectsWithTag(tag).All(g => g.renderer.enabled); }

	[Fact]
	public void IntroShowsEachFeatureInTurnThenLoadsSelect()
	{
		GameRun.Load(0);
		GameRun.Run(100);
		Assert.True(Shown("feature1"));
		Assert.False(Shown("feature2"));
		// The frame counts add up: feature1 is shown at frame 100, feature2 replaces it by frame
		// 400, SHOTS shows by frame 1400 while the level is still 0, and select has loaded by
		// frame 1550.
		GameRun.Run(300);
		Assert.True(Shown("feature2"));
		Assert.False(Shown("feature1"));
		GameRun.Run(1000);
		Assert.True(Shown("SHOTS"));
		Assert.Equal(0, EngineHost.LoadedLevel);
		GameRun.Run(150);
		Assert.Equal(1, EngineHost.LoadedLevel);
	}

	[Fact]
	public void SpaceSkipsTheIntro()
	{
		GameRun.Load(0);
		// A single frame with space held is enough to leave level 0.
		GameRun.Run(1, "space");
		Assert.Equal(1, EngineHost.LoadedLevel);
	}

	[Fact]
	public void SelectCursorsPickCharactersAndStartLoadsTheBattle()
	{
		GameRun.Load(1);
		GameRun.Run(12, "Right1k", "Up1k");	// P1 onto the Sakuya portrait
		Assert.Equal(0, glob.character_1);
		Assert.True(Shown("feature1"));
		Assert.False(Shown("feature2"));
		GameRun.Run(12, new Dictionary<string, float> { { "AnalogStickSide2", -0.2f }, { "AnalogStickVert2", -0.25f } });	// P2 stick onto Reimu
		Assert.Equal(1, glob.character_2);
		Assert.True(Shown("feature4"));
		GameRun.Run(60, "Right1k");
		// Sixty more frames of right input still leave the P1 cursor at x 8.7, the board edge.
		Assert.Equal(8.7f, GameObject.Find("p1_select").transform.position.x);	// stays on the board
		Assert.Equal(-1.59f, GameObject.Find("Main Camera").transform.position.z);	// 16:9 screen
		Assert.Equal(2, GameRun.Count("card_na"));
		Assert.Equal(2, GameRun.Count("card_type"));
		GameRun.Run(1, "Start1k");
		Assert.Equal(2, EngineHost.LoadedLevel);
	}

	[Fact]
	public void BattleReadsTheMarkersPlaysMusicAndTheCameraFollowsThePlayers()
	{
		GameRun.Load(2);
		GameRun.Run(2);
		Assert.Equal(30f, AllCameras.blast_x_max);
		Assert.Equal(-16f, AllCameras.blast_y_min);
		Assert.Equal(16f, AllCameras.cam_x_max);
		Assert.Equal(6f, AllCameras.REVIVE_y);
		Assert.Equal(18f, AllCameras.STAR_y);
		Assert.Equal(7900, AllCameras.frame_damage_start[0]);
		AudioSource music = GameObject.Find("Main Camera").GetComponent<AudioSource>();
		Assert.StartsWith("Music/", music.clip.name);
		Assert.True(music.isPlaying && music.loop);
		Assert.Contains(GUI.draws, d => d.texture == "gfx/menus/top2");
		GameRun.Run(100);
		Transform cam = GameObject.Find("Main Camera").transform;
		float near = cam.position.z;
		Assert.Equal(0f, cam.position.x, 1);	// midpoint of -4 and 4
		// Holding left for 60 frames moves P1, so the players' midpoint and the camera shift past
		// -0.5.
		GameRun.Run(60, "Left1k");
		Assert.True(cam.position.x < -0.5f);
		Assert.True(cam.position.z < near);	// pulls back as they spread
	}

	[Fact]
	public void EachSpawnMakesAPlayerWithItsSlotCharacterAndColours()
	{
		// This battle puts character 1 with the Miko model in slot 1 and character 0 with the
		// model named "model" in slot 2.
		GameRun.Battle();
		CharVars p1 = GameRun.Player(1), p2 = GameRun.Player(2);
		Assert.Equal(1, p1.Character_ID);
		Assert.Equal(0, p2.Character_ID);
		Assert.Equal("Miko", p1.MyMod.name);
		Assert.Equal("model", p2.MyMod.name);
		Assert.Equal("A1", p1.GetComponent<CharacterBehavoir>().Cnam[0]);
		Assert.Equal("Take 001", p1.MyMod.animation.playing);
		Assert.Equal("Models/Characters/Reimu/MikoTextures/Red1", p1.MyMod.transform.Find("skirt").renderer.material.mainTexture.name);
		Assert.Equal("Models/Characters/Sakuya/MaidTextures/green1", p2.MyMod.transform.Find("fixedsaku:apron").renderer.material.mainTexture.name);
		Assert.InRange(p1.transform.position.y, -0.2f, 0.1f);	// standing on the stage
		GameRun.Run(1, "DownD1");	// Reimu's third taunt: eyes closed, thumbs up
		GameRun.Run(20);
		Assert.Equal(new[] { 6, 21 }, new[] { p1.model_head, p1.model_lhand });
	}

	[Fact]
	public void HudDrawsDamageDigitsAndStockIcons()
	{
		GameRun.Load(2);
		GameRun.Run(3);
		// Damage and stock are set directly, and one more frame makes the HUD draw from those
		// values.
		GameRun.Player(1).damage_total = 123;
		GameRun.Player(1).stock = 2;
		GameRun.Run(1);
		List<string> drawn = GUI.draws.Select(d => d.texture).ToList();
		int p2 = drawn.IndexOf("gfx/SDMicon1");
		// The first four draws come before P1's digits. Damage 123 gives one digit texture per
		// place, then gfx/a, then one gfx/s1 icon per stock, two here.
		Assert.Equal(new[] { "gfx/1", "gfx/2", "gfx/3", "gfx/a", "gfx/s1", "gfx/s1" }, drawn.Skip(4).Take(6));
		// P2's block starts two draws after its SDMicon1: damage 0 draws gfx/0, then three gfx/s2
		// stock icons follow.
		Assert.Equal(new[] { "gfx/0", "gfx/a", "gfx/s2", "gfx/s2", "gfx/s2" }, drawn.Skip(p2 + 2).Take(5));
		Assert.Equal(new Color(1, 0, 0), GUI.draws[1].color);	// slot colour box
	}

	[Fact]
	public void StartPausesAndResumesBackspaceReturnsToSelectEscapeQuits()
	{
		GameRun.Load(2);
		GameRun.Run(5);
		AudioSource music = GameObject.Find("Main Camera").GetComponent<AudioSource>();
		GameRun.Run(1, "Start1");
		// The pause is checked one frame after the Start press.
		GameRun.Run(1);
		Assert.Equal(0f, glob.gamerunratio);
		Assert.False(music.isPlaying);
		float frame = GameRun.Player(1).frame;
		GameRun.Run(10);
		// While gamerunratio is 0, the player's frame counter does not advance.
		Assert.Equal(frame, GameRun.Player(1).frame);
		// The second pad's Start resumes the game, not only the pad that paused it.
		GameRun.Run(1, "Start2k");
		Assert.Equal(1f, glob.gamerunratio);
		Assert.True(music.isPlaying);
		GameRun.Run(1, "backspace");
		Assert.Equal(1, EngineHost.LoadedLevel);
		Assert.Empty(EngineHost.Errors);
		// The battle is reloaded so that escape is tested from the battle scene.
		GameRun.Load(2);
		GameRun.Run(1, "escape");
		Assert.True(EngineHost.Quit);
	}
}
