using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 7 and 8: both characters' specials and final smashes, and the bullets they make.
public class SpecialsTests
{
	static CharVars Reimu { get { return GameRun.Player(1); } }
	static CharVars Sakuya { get { return GameRun.Player(2); } }

	[Fact]
	public void SakuyasKnivesFlyTrailAndHit()
	{
		GameRun.Battle();
		GameRun.Run(1, "B2k");	// neutral B: a fan of knives at Reimu
		GameRun.Run(20);
		// Knife models appear along with the knives.
		Assert.True(GameRun.Count("knifem3") > 0);
		GameObject knife = GameObject.Find("ob_knife2");
		float x = knife.transform.position.x;
		GameRun.Run(2);
		Assert.True(knife.transform.position.x < x);	// flying left, the way she faces
		GameRun.Run(60);
		Assert.True(Reimu.damage_total > 0);
		Assert.Equal(0, GameRun.Count("ob_knife2") + GameRun.Count("knifem3"));	// hit or expired, models gone with them
		GameRun.Run(1, "B2k", "Left2k");	// side B: trailing knives
		GameRun.Run(22);
		// Eight trailing knives, each with a trail of its own.
		Assert.Equal(8, GameRun.Count("knifem4"));
		Assert.True(GameRun.Count("Ptrail1") >= 8);
		// Eighty frames let side B end before up B.
		GameRun.Run(80);
		GameRun.Run(1, "B2k", "Up2k");	// up B: spinning knives around her
		GameRun.Run(15);
		Assert.Equal(6, GameRun.Count("ob_knife1"));
		Assert.True(Sakuya.transform.position.y > 1);
		GameRun.Run(100);
		Assert.Equal(0, GameRun.Count("ob_knife1"));
		GameRun.Run(1, "B2k", "Down2k");	// down B: bouncing knives
		GameRun.Run(20);
		Assert.True(GameRun.Count("knife2") >= 3);
		Assert.Empty(EngineHost.Errors);
	}

	// a fresh battle, Reimu in the air if asked, then B with a direction
	static void ReimuB(bool air, string direction, int frames)
	{
		GameRun.Battle();
		// Twelve frames of X for a full jump, then two more so B comes in the air.
		if (air)
		{
			GameRun.Run(12, "X1k");
			GameRun.Run(2);
		}
		GameRun.Run(1, "B1k", direction);
		GameRun.Run(frames);
	}

	[Fact]
	public void ReimusOfudaNeedlesAmuletsKickAndDownB()
	{
		ReimuB(false, "", 25);	// neutral B: homing ofuda with shadows
		Assert.True(GameRun.Count("of1") > 0);
		Assert.True(GameRun.Count("FX_ofuda_shadow") > 0);
		GameRun.Run(60);
		Assert.True(Sakuya.damage_total > 0);
		// Each ReimuB starts a fresh battle, so no counts carry over.
		ReimuB(false, "Right1k", 24);	// side B: three trailing ofuda
		Assert.Equal(3, GameRun.Count("of2"));
		Assert.True(GameRun.Count("Ptrail1") >= 3);
		ReimuB(true, "", 25);	// neutral B in the air: needles
		Assert.True(GameRun.Count("needle") > 0);
		ReimuB(true, "Right1k", 25);	// side B in the air: an amulet
		Assert.Equal(1, GameRun.Count("amulet"));
		ReimuB(false, "Up1k", 6);	// up B: the kick wheel
		Assert.Equal(1, GameRun.Count("kick_wheel"));
		// The wheel's animation is playing, not only placed.
		Assert.True(GameObject.Find("kick_wheel").animation["Take 001"].time > 0);
		GameRun.Run(120);
		Assert.Equal(0, GameRun.Count("kick_wheel"));
		ReimuB(false, "Down1k", 40);	// down B
		Assert.Equal(1, GameRun.Count("ReimuDownB"));
		Assert.True(GameRun.Count("of4") > 0);
		GameRun.Battle();	// down B beside Sakuya
		// Sakuya half a unit to Reimu's right, inside down B's reach.
		Sakuya.transform.position = new Vector3(Reimu.transform.position.x + 0.5f, 0.2f, 0);
		GameRun.Run(2);
		GameRun.Run(1, "B1k", "Down1k");
		// B_face is forced to -1 every frame, yet she must end up facing as Reimu does.
		RunWithStrayFace(40);
		Assert.True(Sakuya.damage_total > 0);
		Assert.Equal(Reimu.face, Sakuya.face);	// launched by Reimu's facing
		Assert.Empty(EngineHost.Errors);
	}

	// frames in which other hand-offs (dust, bullets) leave glob.B_face facing left
	static void RunWithStrayFace(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			glob.B_face = -1;
			GameRun.Run(1);
		}
	}

	[Fact]
	public void ReimusOrbsAndRing()
	{
		GameRun.Battle();
		// Reimu at 3.1, within grab reach of Sakuya at 4.
		Reimu.transform.position = new Vector3(3.1f, 0f, 0);
		GameRun.Run(5);
		GameRun.Run(1, "Z1k");
		GameRun.Run(14);
		GameRun.Run(1, "Up1k");	// up throw: the ring
		RunWithStrayFace(30);
		Assert.Equal(1, GameRun.Count("RINGY"));
		Assert.True(GameRun.Count("box_ring") > 0);
		RunWithStrayFace(60);
		Assert.Equal(0, GameRun.Count("RINGY") + GameRun.Count("box_ring"));
		Assert.Equal(Reimu.face, Sakuya.face);	// its ofuda launched her by Reimu's facing
		GameRun.Run(40);
		GameRun.Run(1, "A1k", "Down1k");	// down smash held to its full charge: the orbs
		// Ninety frames of A carry down smash to its full charge.
		GameRun.Run(90, "A1k");
		Assert.Equal(2, GameRun.Count("ob_REI_OPTION"));
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void BulletsClashAndTakeTheirDamageFromTheOwnersAttack()
	{
		GameRun.Battle();
		Reimu.attack_strength = 3;
		// Equal priority, so the two knives cancel each other.
		Reimu.attack_priority = Sakuya.attack_priority = 1;
		glob.NewBullet(-1, 4, 0.2f, 0, 1, "Models/bullets/knife2", Reimu, 100, 0, 0, 0.5f, 0, 0);
		// The two knives start on either side of the middle and meet within 8 frames.
		glob.NewBullet(1, 4, 0.2f, 180, -1, "Models/bullets/knife2", Sakuya, 100, 0, 0, 0.5f, 0, 0);
		GameRun.Run(8);
		Assert.Equal(0, GameRun.Count("ob_knife2"));	// met in the middle
		GameRun.FullOfFreshWaves(Sakuya);
		// Damage comes from Reimu's attack_strength of 3, not from the bullet.
		glob.NewBullet(2, 0.4f, 0.3f, 0, 1, "Models/bullets/knife2", Reimu, 100, 0, 0, 0.5f, 0, 0);
		GameRun.Run(12);
		Assert.Equal(3f, Sakuya.damage_total);
		Assert.Equal(new[] { 100f, Reimu.painset }, new[] { Sakuya.storm_offenders[0], Sakuya.storm_offenders[5] });	// the oldest made room
		// With 10 in place of 100, the knife is still alive after 3 frames and gone by 13.
		glob.NewBullet(-8, 4, 0.3f, 0, 1, "Models/bullets/knife2", Reimu, 10, 0, 0, 0.5f, 0, 0);
		GameRun.Run(3);
		Assert.Equal(1, GameRun.Count("ob_knife2"));
		GameRun.Run(10);
		Assert.Equal(0, GameRun.Count("ob_knife2") + GameRun.Count("knife2"));	// expired
	}

	[Fact]
	public void SakuyasTimeStopFreezesTheOthersThenAllResumes()
	{
		GameRun.Battle();
		GameRun.Run(5, "L2k");
		// Shield held, then B: the time stop.
		GameRun.Run(1, "L2k", "B2k");
		GameRun.Run(90);
		Assert.True(glob.timehax_on > 0);
		Assert.True(AllCameras.TIME_IS_FROZEN);
		Assert.Same(Sakuya, glob.not_frozen_in_time);
		Assert.Equal(1, GameRun.Count("clockface"));
		Assert.False(GameObject.Find("Main Camera").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("Custom/gray_bump_spec", GameObject.Find("STAGE").renderer.material.shader.name);
		Assert.Equal("Custom/gray_cut_trans", Reimu.MyMod.transform.Find("hair").renderer.material.shader.name);
		Assert.Null(Sakuya.MyMod.transform.Find("fixedsaku:eyes").renderer.material.shader);
		Color grey = GameObject.Find("Directional light").light.color;
		Assert.Equal(grey.r, grey.b);
		// While frozen, Reimu's frame must hold still and Sakuya's must move.
		float frozen = Reimu.frame, moving = Sakuya.frame;
		GameRun.Run(1, "B2k");	// she throws knives, which slow to a stop
		GameRun.Run(30);
		Assert.Equal(frozen, Reimu.frame);
		Assert.NotEqual(moving, Sakuya.frame);
		GameObject knife = GameObject.Find("ob_knife2");
		Vector3 at = knife.transform.position;
		GameRun.Run(20);
		// The knife has slowed to a stop and stays put.
		Assert.Equal(at, knife.transform.position);
		// Six hundred frames for the stop to run out and everything to return.
		GameRun.Run(600);
		Assert.Equal(0f, glob.timehax_on);
		Assert.False(AllCameras.TIME_IS_FROZEN);
		Assert.True(GameObject.Find("Main Camera").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("Bumped Specular", GameObject.Find("STAGE").renderer.material.shader.name);
		Assert.NotEqual(frozen, Reimu.frame);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ReimusFinalSmashOrbitsThenFiresOnceItsSealsAreFull()
	{
		// Three spawns, so a third player exists for the last shot.
		GameRun.Load(2, spawns: 3);
		GameRun.Run(40);
		GameRun.Run(5, "L1k");
		GameRun.Run(1, "L1k", "B1k");
		// Using the final smash spends it.
		Assert.False(Reimu.has_final_smash);
		Assert.Equal(2, GameRun.Count("FX_magi_circ3"));
		GameRun.Run(140);
		Assert.Equal(7, GameRun.Count("ob_REI_FINALSMASH"));
		Assert.Equal(7, GameRun.Count("ob_REI_FS_FLAIR"));
		Reimu.fantasy_heavens = 7;	// seven hits landed
		GameRun.Run(20);
		Assert.True(GameRun.Count("REI_PH") > 0);
		GameRun.Run(40);
		Assert.True(Sakuya.damage_total > 0);
		GameRun.Run(400);
		Assert.Equal(0, GameRun.Count("ob_REI_FINALSMASH"));
		CharVars third = GameRun.Player(3);
		third.transform.position = Sakuya.transform.position;
		GameRun.Run(1);
		float before = Sakuya.damage_total + third.damage_total;
		glob.owner = Reimu;	// a shot as sc_REI_FS fires it, on the two of them
		glob.B_dir = 0;
		// Spawned 1.75 beyond the left edge of her hitbox at her height, so two frames of flight
		// reach both of them.
		Object.Instantiate(glob.FX_REI_PH, new Vector3(Sakuya.bullet_hb_x - Sakuya.bullet_hb_r - 1.75f, Sakuya.bullet_hb_y, 0), Quaternion.identity);
		GameRun.Run(2);	// it flies right, into both
		Assert.Equal(before + 1, Sakuya.damage_total + third.damage_total);	// one shot, one hit
		Assert.Empty(EngineHost.Errors);
	}
}
