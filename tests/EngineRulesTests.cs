using UnityEngine;
using Xunit;

// The rules that rest on the engine's part: rays against the stage, CharVars' timers, each character's start and hitboxes.
public class EngineRulesTests
{
	[Fact]
	public void GetDistFromRayMeetsTheStageTopAndMissesBesideIt()
	{
		GameRun.Load(2);
		GameRun.Run(1);
		// From height 5 the ray meets the top 6 below, so the stage top sits at -1.
		Assert.Equal(6f, glob.GetDistFromRay(new Vector3(0, 5, 0), Vector3.down), 3);
		// The side sits at x 12 (14 minus the 2 of the last ray), so x 20 is beside the stage;
		// 9999 marks a miss.
		Assert.Equal(9999f, glob.GetDistFromRay(new Vector3(20, 5, 0), Vector3.down));
		Assert.Equal(9999f, glob.GetDistFromRay(new Vector3(0, -2, 0), Vector3.down));	// from inside the box
		Assert.Equal(2f, glob.GetDistFromRay(new Vector3(14, -2, 0), Vector3.right * -1), 3);	// the stage's side
	}

	[Fact]
	public void CharVarsCountsItsTimersDownEachFrame()
	{
		GameRun.Battle();
		CharVars p = GameRun.Player(1);
		p.graceperiod = 10;
		p.is_struck = 2;
		p.struck_sound = "SFX/bam1";
		// Four frames take graceperiod from 10 to 6, one a frame.
		GameRun.Run(4);
		Assert.Equal(6f, p.graceperiod);
		Assert.True(p.is_struck <= 0);
		Assert.Equal(string.Empty, p.struck_sound);	// played once
		// The struck sound makes exactly one sound object.
		Assert.Equal(1, GameRun.Count("ob_sound"));
	}

	[Fact]
	public void EachCharacterStartsWithItsTablesAndPlacesItsHitboxes()
	{
		GameRun.Battle();
		foreach (CharVars p in new[] { GameRun.Player(1), GameRun.Player(2) })
		{
			CharacterBehavoir c = p.GetComponent<CharacterBehavoir>();
			Assert.Equal(14, p.hb_body_no);
			foreach (Vector3 box in p.hb_body_pos)
				if (box != Vector3.zero) Assert.True(Vector3.Distance(box, p.transform.position) < 1.5f);
			Assert.Equal(p.MyMod.transform.Find(glob.bone_base).position.x, p.bullet_hb_x);
			Assert.Equal(13398, c.ani_end[133]);	// final smash on the ground
			Assert.Equal(-1, c.ani_endgo[1]);	// random idle
			// Run speed limit is 12, scaled by 0.8 for character 0 and by 0.6 for the other.
			Assert.Equal(12f * (p.Character_ID == 0 ? 0.8f : 0.6f), c.xspeedlimit[TKB.Run], 3);
			Assert.Equal("Models/Characters/Sakuya/VOICE/heavyattack1", c.voice[(int)snd.taunt1]);
		}
	}
}
