/*
 * Pins glob's and AllCameras' rules for frames, approach steps, landing, angles and pain stun by
 * calling them directly with fixed numbers. The constructor sets glob.gamespeed back to 1 before
 * each test. xUnit builds a new instance for every test, so the 0 that
 * ScrConnectStepsTowardsTargetWithoutPassingIt sets cannot carry over.
 */
using UnityEngine;
using Xunit;

// The shared rules in glob and AllCameras that movement, animation and damage rest on.
public class GlobRulesTests
{
	public GlobRulesTests() { glob.gamespeed = 1f; }

	[Fact]
	public void FrameAnimateAdvancesThenTakesTheEndBranch()
	{
		// 100 advanced by 5 stays short of the end frame 180, giving 105. 178 + 5 would pass 180,
		// so the end target 250 is taken instead.
		Assert.Equal(105f, glob.FrameAnimate(100, 5, 180, 100, 0));
		Assert.Equal(250f, glob.FrameAnimate(178, 5, 180, 250, 0));
		// The same end frame with a negative end code gives 900 or 800, depending only on the last
		// argument.
		Assert.Equal(900f, glob.FrameAnimate(698, 5, 698, -2, 1));	// crouch dash held
		Assert.Equal(800f, glob.FrameAnimate(698, 5, 698, -2, 0));
		Assert.Equal(1400f, glob.FrameAnimate(1, 5, 2, -3, 1));
		Assert.Equal(2200f, glob.FrameAnimate(1, 5, 2, -4, 0));
		// Seeding makes the draw repeat from run to run, yet any of the three idle starts is
		// accepted.
		UnityEngine.Random.seed = 3;
		Assert.Contains(glob.FrameAnimate(179, 5, 180, -1, 0), new[] { 100f, 200f, 300f });	// random idle
	}

	[Fact]
	public void ScrConnectStepsTowardsTargetWithoutPassingIt()
	{
		Assert.Equal(0.5f, glob.ScrConnect(0, 10, 0.5f));
		// 9.8 + 0.5 would pass 10, so the result stops at 10. The next line checks the same limit
		// from below at -10.
		Assert.Equal(10f, glob.ScrConnect(9.8f, 10, 0.5f));
		Assert.Equal(-10f, glob.ScrConnect(-9.8f, -10, 0.5f));
		glob.gamespeed = 0f;
		Assert.Equal(0f, glob.ScrConnect(0, 10, 0.5f));	// paused
	}

	[Fact]
	public void CheckAirbornUsesTheSlipHeightOnSteepGround()
	{
		Assert.Equal(0, glob.CheckAirborn(1.2f, 0, 0.96f, 1.3f, 2.5f, 0));
		// The same heights with a last argument of 3 count as airborne.
		Assert.Equal(1, glob.CheckAirborn(1.2f, 0, 0.96f, 1.3f, 2.5f, 3));	// rising
		Assert.Equal(1, glob.CheckAirborn(2f, 0, 0.96f, 1.3f, 2.5f, 0));
		Assert.Equal(0, glob.CheckAirborn(2f, 1f, 0.96f, 1.3f, 2.5f, 0));
	}

	[Fact]
	public void LandSlipGoesToTheLandingFrameOnlyWhenTheStateChanges()
	{
		Assert.Equal(2400f, glob.LandSlip(0, 1, 1, 2400, 1050));	// falling animation touches down
		Assert.Equal(1050f, glob.LandSlip(1, 1, 1, 2400, 1050));
		Assert.Equal(950f, glob.LandSlip(0, 1, 2, 2400, 1050));
		Assert.Equal(1050f, glob.LandSlip(0, 1, 0, 2400, 1050));
	}

	[Fact]
	public void AngleLoopToTargetTurnsTheShortWayRound()
	{
		Assert.Equal(-5f, glob.AngleLoopToTarget(5, 300, 10));	// down through 0, not up through 180
		Assert.Equal(15f, glob.AngleLoopToTarget(5, 60, 10));
		Assert.Equal(60f, glob.AngleLoopToTarget(55, 60, 10));
	}

	[Fact]
	public void PainFrameEndsStunOnTheGroundOrInTheAir()
	{
		// One column per pain animation, with start, mid and end frames in the three rows; column
		// 0 runs 7900, 7906, 7916.
		AllCameras.frame_damage_start = new[] { 7900, 7922, 7950, 8000, 8022, 8050 };
		AllCameras.frame_damage_mid = new[] { 7906, 7926, 7957, 8006, 8026, 8057 };
		AllCameras.frame_damage_end = new[] { 7916, 7945, 7988, 8016, 8045, 8088 };
		Assert.Equal(7902f, AllCameras.PainFrame(0, 7901, 1, 1, 1, 0));
		Assert.Equal(7906f, AllCameras.PainFrame(0, 7906, 1, -5, 1, 0));	// held at mid while stunned
		// 7916 is column 0's end frame, so the stun is over and the result leaves pain for frame
		// 100.
		Assert.Equal(100f, AllCameras.PainFrame(0, 7916, 1, 1, 1, 0));
		Assert.Equal(1000f, AllCameras.PainFrame(1, 8016, 1, 1, 1, 1));
		Assert.Equal(7910f, AllCameras.PainFrame(0, 8010, -1, 1, 1, 0));	// air pain lands: ground row, frozen by jitter
	}
}
