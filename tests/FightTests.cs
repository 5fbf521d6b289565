using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 5, 6, 9, 10, 14 and 15: movement, attacks and hits, shield, grab and throws, KO and stocks, effects, hitbox drawing.
public class FightTests
{
	static CharVars P1 { get { return GameRun.Player(1); } }
	static CharVars P2 { get { return GameRun.Player(2); } }
	/// <summary>
	/// Tests compare animation numbers from glob.SetAni, not raw frames, which run many to one.
	/// </summary>
	static int Ani(CharVars p) { return glob.SetAni(p.frame); }

	// P1 (Reimu) next to P2 (Sakuya), facing her
	static void Close(float gap = 0.9f)
	{
		// Sakuya stands at x 4 after Battle, so P1 goes the gap to her left; five frames settle
		// the move.
		GameRun.Battle();
		P1.transform.position = new Vector3(4 - gap, 0.2f, 0);
		GameRun.Run(5);
	}

	[Fact]
	public void WalkRunJumpDoubleJumpPlatformAndDropThrough()
	{
		GameRun.Battle();
		GameRun.Run(20, new Dictionary<string, float> { { "AnalogStickSide1", 0.35f } });
		Assert.InRange(Ani(P1), 13, 14);	// walking with the stick half over
		Assert.True(P1.transform.position.x > -3.5f);
		// Idle frames between steps let each move end before the next input.
		GameRun.Run(30);
		GameRun.Run(12, "Left1k");
		Assert.InRange(Ani(P1), 18, 19);	// the key taps: turn and run
		Assert.Equal(-1f, P1.face);
		GameRun.Run(30);
		P1.transform.position = new Vector3(-2, 0.2f, 0);
		// X held 12 frames gives a full jump; a one-frame tap is a short hop.
		GameRun.Run(12, "X1k");
		GameRun.Run(10);
		Assert.Equal(8, Ani(P1));	// full jump
		GameRun.Run(3, "X1k");
		Assert.Equal(11, Ani(P1));	// double jump
		GameRun.Run(60);
		Assert.Equal(3.5f, P1.transform.position.y, 1);	// landed on the pass-through platform
		Assert.Equal(0, P1.AirBorn);
		// A one-frame tap of down on the platform drops through it; the stage top is near height
		// 0.
		GameRun.Run(1, "Down1k");
		GameRun.Run(40);
		Assert.InRange(P1.transform.position.y, -0.2f, 0.1f);	// dropped through to the stage
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void LedgeGrabAndGetUp()
	{
		GameRun.Battle();
		P2.transform.position = new Vector3(12.6f, 0.3f, 0);	// just off the right edge, facing it
		GameRun.Run(20);
		Assert.InRange(Ani(P2), 33, 34);
		Assert.True(P2.LedgeGrabbing);
		GameRun.Run(10);
		// Tapping toward the stage gets up from the right ledge.
		GameRun.Run(1, "Left2k");
		GameRun.Run(40);
		Assert.InRange(P2.transform.position.y, -0.2f, 0.1f);	// back on the stage
		Assert.True(P2.transform.position.x < 12);
	}

	[Fact]
	public void RollsSpotDodgeAirDodgeAndFastFall()
	{
		GameRun.Battle();
		GameRun.Run(1, "L1k");
		// Shield one frame, then shield with a direction on the next: a roll toward that side.
		GameRun.Run(1, "L1k", "Right1k");
		Assert.Equal(45, Ani(P1));	// forward roll
		GameRun.Run(40);
		GameRun.Run(1, "L1k");
		GameRun.Run(1, "L1k", "Down1k");
		Assert.Equal(46, Ani(P1));	// spot dodge
		GameRun.Run(40);
		GameRun.Run(12, "X1k");
		GameRun.Run(5);
		// Shield with a direction while still in the air after the jump gives the air dodge.
		GameRun.Run(1, "L1k", "Right1k");
		Assert.Equal(42, Ani(P1));	// air dodge
		GameRun.Run(60);
		GameRun.Run(12, "X1k");
		GameRun.Run(20);
		float before = P1.transform.position.y;
		// Down tapped after the peak; within 3 frames she must fall more than 0.6.
		GameRun.Run(1, "Down1k");
		GameRun.Run(3);
		Assert.True(before - P1.transform.position.y > 0.6f);	// fast fall
		Assert.True(WakeUpRoll("Left2k") > WakeUpRoll("Right2k") + 1);	// Sakuya's forward get-up roll is her faster one
	}

	// Sakuya lying on the stage rolls up with a direction; how far she goes
	static float WakeUpRoll(string direction)
	{
		GameRun.Battle();
		// The frame is set directly so she starts lying down; two frames let it take hold.
		P2.frame = 8400;
		GameRun.Run(2);
		float x = P2.transform.position.x;
		GameRun.Run(1, direction);
		GameRun.Run(60);
		return Mathf.Abs(P2.transform.position.x - x);
	}

	[Fact]
	public void WallJumpWavedashDuckAndLandingDust()
	{
		GameRun.Battle();
		// Battle's own landings leave no dust by now, so the later count comes from this test's
		// landing.
		Assert.True(GameRun.Count("FX_dust1") == 0);
		P2.transform.position = new Vector3(12.45f, -2.5f, 0);	// falling beside the stage's wall
		GameRun.Run(3, "Left2k");
		// Holding toward the wall, then jumping while still holding it, makes the wall jump.
		GameRun.Run(1, "Left2k", "X2k");
		GameRun.Run(3);
		Assert.Equal(29, Ani(P2));	// wall jump, away from the wall and up
		Assert.True(P2.transform.position.x > 12.5f);
		GameRun.Run(1, "Y1k", "Right1k");
		GameRun.Run(5);
		Assert.Equal(27, Ani(P1));	// wavedash slide
		Assert.True(P1.transform.position.x > -3.2f);
		GameRun.Run(30);
		GameRun.Run(10, "Down1k");
		Assert.Equal(6, Ani(P1));	// ducking
		GameRun.Run(20);
		GameRun.Run(12, "X1k");
		GameRun.Run(40);
		Assert.True(GameRun.Count("FX_dust1") > 0);	// dust on landing
	}

	[Fact]
	public void JabHitsKnocksBackAndStuns()
	{
		Close();
		// Nineteen earlier waves fill the list, so the jab must replace the oldest, in slot 5.
		GameRun.FullOfFreshWaves(P2);
		GameRun.Run(1, "A1k");
		GameRun.Run(5);
		Assert.Equal(61, Ani(P1));	// jab
		Assert.Equal(1f, P2.damage_total);
		Assert.Equal(new[] { 100f, P1.painset }, new[] { P2.storm_offenders[0], P2.storm_offenders[5] });	// the oldest made room
		Assert.Equal(7950f, P2.frame);	// pain frames
		Assert.True(P2.jitter < 0);	// stunned
		Assert.Equal(1, GameRun.Count("FX_flash2"));
		Close();	// a crouching Sakuya cancels the jab, in shards
		GameRun.Run(10, "Down2k");
		GameRun.Run(1, "Down2k", "A1k");
		ShardsAllRound("Down2k");
	}

	// holding a key until shards burst from P2: they start around her, on both sides
	static void ShardsAllRound(string held)
	{
		// At most 20 frames, stopping at the first frame any shard exists.
		for (int i = 0; i < 20 && GameRun.Count("FX_shard") == 0; i++) GameRun.Run(1, held);
		// Depth of each shard relative to P2: some must be in front of her and some behind.
		float[] z = EngineHost.Live().Where(g => g.name == "FX_shard").Select(g => g.transform.position.z - P2.transform.position.z).ToArray();
		Assert.Contains(z, d => d > 0);
		Assert.Contains(z, d => d < 0);
	}

	static float FSmashDamage(int chargeFrames)
	{
		Close();
		GameRun.Run(1, "A1k", "Right1k");
		// The press with a direction starts the smash; A held on charges it.
		GameRun.Run(chargeFrames, "A1k");
		GameRun.Run(40);
		return P2.damage_total;
	}

	[Fact]
	public void SmashChargeRaisesTheDamage()
	{
		// Eight against thirty frames of charge: the longer one must add more than 10% damage.
		float quick = FSmashDamage(8);
		float charged = FSmashDamage(30);
		Assert.True(quick > 0);
		Assert.True(charged > quick * 1.1f);
	}

	[Fact]
	public void AerialHitsFromTheAir()
	{
		Close();
		GameRun.Run(1, "X1k");	// short hop
		GameRun.Run(6);
		GameRun.Run(1, "A1k");
		Assert.Equal(51, Ani(P1));	// neutral aerial
		GameRun.Run(30);
		Assert.True(P2.damage_total > 0);
	}

	[Fact]
	public void KnockbackGrowsWithDamage()
	{
		Close();
		GameRun.Run(1, "A1k");
		GameRun.Run(20);
		float light = P2.transform.position.x;
		Close();
		P2.damage_total = 150;
		GameRun.Run(1, "A1k");
		GameRun.Run(20);
		// Both pushes are measured from her start at x 4; at 150 damage it must be over twice the
		// push at 0.
		Assert.True(P2.transform.position.x - 4 > (light - 4) * 2);
	}

	[Fact]
	public void ShieldBlocksTheHitAndBreaksAfterLongBlockStun()
	{
		Close();
		// Five frames of L raise the shield (animation 39) before the jab arrives.
		GameRun.Run(5, "L2k");
		Assert.Equal(39, Ani(P2));
		GameRun.Run(1, "L2k", "A1k");
		GameRun.Run(12, "L2k");
		Assert.Equal(0f, P2.damage_total);
		Assert.True(GameRun.Count("FX_block") > 0);
		GameRun.Run(30);
		GameRun.Run(1, "L2k");
		GameRun.Run(1, "L2k", "Down2k");	// spot dodge
		// The jab comes while the dodge is under way.
		GameRun.Run(1, "A1k");
		GameRun.Run(10);
		Assert.Equal(46, Ani(P2));
		Assert.Equal(0f, P2.damage_total);	// dodged
		GameRun.Run(30);
		// Frame 4000 forced every frame holds her in block stun until the shield breaks, which a
		// grace period shows; 200 frames cap the wait.
		for (int i = 0; i < 200 && P2.graceperiod <= 0; i++)
		{
			P2.frame = 4000;	// kept in block stun
			GameRun.Run(1, "L2k");
		}
		Assert.True(P2.graceperiod > 0);	// shield broke
		Assert.InRange(P2.frame, 3918, 3920);
		Close();	// Reimu's palm-thrust smash breaks through the shield
		GameRun.Run(5, "L2k");
		GameRun.Run(1, "L2k", "A1k", "Right1k");
		GameRun.Run(12, "L2k", "A1k");
		ShardsAllRound("L2k");
	}

	[Fact]
	public void GrabPummelAndTheFourThrows()
	{
		foreach (string dir in new[] { "A1k", "Right1k", "Left1k", "Up1k", "Down1k" })
		{
			Close();
			GameRun.Run(1, "Z1k");
			// Fourteen frames for the grab to close on her.
			GameRun.Run(14);
			Assert.True(P1.grabbing && P2.grabbed);
			Assert.Equal(95, Ani(P2));
			GameRun.Run(1, dir);
			// A pummels and keeps the hold, so there is no launch to wait for.
			if (dir == "A1k")
			{
				Assert.Equal(93, Ani(P1));	// pummel
				GameRun.Run(15);
				Assert.Equal(96, Ani(P2));
				Assert.Equal(2f, P2.damage_total);
				continue;
			}
			GameRun.Run(50);
			Assert.False(P2.grabbed);
			Assert.True(P2.damage_total > 0);
			// Distance from her start at (4, 0.2) shows the throw moved her.
			Assert.True(Vector3.Distance(P2.transform.position, new Vector3(4, 0.2f, 0)) > 1f);	// launched
		}
	}

	[Fact]
	public void BlastKoCostsAStockAndRevivesWithGrace()
	{
		GameRun.Battle();
		// Out at x 35, one frame is enough to take her from 3 stocks to 2.
		P2.transform.position = new Vector3(35, 5, 0);
		GameRun.Run(1);
		Assert.Equal(2, P2.stock);
		Assert.Equal(1, GameRun.Count("ob_KOblaster"));
		Assert.Equal(20, GameRun.Count("ob_powerpellet"));
		GameRun.Run(75);
		// After 75 frames she is back at the middle, x 0.
		Assert.Equal(0f, P2.transform.position.x, 1);
		Assert.True(P2.graceperiod > 100);
		Assert.Equal(-1, P2.lifestate);	// invincible while in grace
		GameRun.Run(200);
		// All KO effects remove themselves within 200 frames.
		Assert.Equal(0, GameRun.Count("ob_KOblaster") + GameRun.Count("ob_powerpellet") + GameRun.Count("ob_KOflame"));
	}

	[Fact]
	public void StarKoAboveTheTopAndTheLastStockReturnsToSelect()
	{
		GameRun.Battle();
		// In a pain frame and above the top, she enters the star KO frames, 13600 to 13698, within
		// 2 frames.
		P2.frame = 8000;
		P2.transform.position = new Vector3(0, 25, 0);
		GameRun.Run(2);
		Assert.InRange(P2.frame, 13600, 13698);
		Assert.Equal(18f, P2.transform.position.y, 1);	// the death star
		// The star KO may take up to 130 frames before the stock goes.
		for (int i = 0; i < 130 && P2.stock == 3; i++) GameRun.Run(1);
		Assert.Equal(2, P2.stock);
		Assert.Equal(P2.transform.position.z - 0.25f, GameObject.Find("FX_star").transform.position.z, 2);	// just in front of her
		P1.stock = 1;
		// P1's last stock lost below the stage ends the battle: level 1 loads and PLAYERS returns
		// to 0.
		P1.transform.position = new Vector3(0, -20, 0);
		GameRun.Run(2);
		Assert.Equal(1, EngineHost.LoadedLevel);
		Assert.Equal(0, glob.PLAYERS);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void EffectsFadeAndRemoveThemselvesAndSoundsLiveForTheirClip()
	{
		GameRun.Battle();
		Vector3 at = new Vector3(0, 3, 0);
		// Each kind of effect is made directly, with long lifetimes, to see it fade and remove
		// itself.
		glob.NeweGenericEffect(glob.FX_flash1, at, 1, -0.1f, 0.5f, 0.1f, 999, 1, 5);
		glob.MakeDust(glob.FX_dust1, at, 1, -0.05f, 1, 0, 999, 1, 0, 90, 0, 5, 0.1f);
		glob.NeweGenericEffect(glob.FX_slash1, at, 3, -0.3f, 0, 0.3f, 999, 1, 45);
		glob.NewHitWam(at, Quaternion.identity, 0, 0);
		glob.PlaySound("SFX/bam1", at);
		GameRun.Run(2);
		GameObject flash = GameObject.Find("FX_flash1"), dust = GameObject.Find("FX_dust1");
		Assert.True(flash.renderer.material.color.a < 1);
		Assert.True(flash.transform.localScale.x > 0.5f);
		Assert.True(dust.transform.position.x > 0.1f);	// dust drifts
		Assert.Equal(1, GameRun.Count("ob_sound"));
		GameRun.Run(30);
		Assert.Equal(0, GameRun.Count("ob_sound"));	// a 0.5 s clip
		// By 52 frames in all, every effect and its sparks are gone.
		GameRun.Run(20);
		foreach (string fx in new[] { "FX_flash1", "FX_dust1", "FX_slash1", "ob_hitwam1", "ob_hitspark" })
			Assert.Equal(0, GameRun.Count(fx));
	}

	[Fact]
	public void BladeTrailsFollowSakuyasKnives()
	{
		GameRun.Battle();
		GameRun.Run(1, "A2k", "Left2k");	// Sakuya's forward smash
		// Up to 60 frames for the trail to appear.
		for (int i = 0; i < 60 && GameObject.Find("ob_trail") == null; i++) GameRun.Run(1);
		GameObject trail = GameObject.Find("ob_trail");
		GameRun.Run(1);	// its mesh is made when it starts
		Assert.InRange(Ani(P2), 72, 72);
		Vector3[] v = trail.GetComponent<MeshFilter>().mesh.vertices;
		// The first vertex lies near her, so the mesh follows her knife.
		Assert.True(Vector3.Distance(v[0], P2.transform.position) < 2f);
		Assert.NotEqual(v[0], v[1]);	// knife handle to tip
		GameRun.Run(30);
		Assert.Null(GameObject.Find("ob_trail"));
	}

	[Fact]
	public void HitboxDrawingPutsABallAtEachHitboxForOneFrame()
	{
		GameRun.Battle();
		glob.draw_hitboxes = true;
		GameRun.Run(1);
		GameObject[] balls = EngineHost.Live().Where(g => g.name == "ob_test_ball").ToArray();
		Assert.True(balls.Length >= 2 * 14);	// every body box of both players
		GameRun.Run(2);
		// Each ball lasts one frame: two frames later the first one is gone.
		Assert.DoesNotContain(balls[0], EngineHost.Live());
		glob.draw_hitboxes = false;
		GameRun.Run(2);
		// With drawing off, no balls are made.
		Assert.Equal(0, GameRun.Count("ob_test_ball"));
	}
}
