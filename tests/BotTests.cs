using UnityEngine;
using Xunit;

// Job 11: a slot whose bot level is set plays by itself.
public class BotTests
{
	[Fact]
	public void TheBotMovesToThePlayersJumpsAndLandsHits()
	{
		// Four spawns with a fixed seed, so the bot's choices come out the same on every run.
		GameRun.Load(2, spawns: 4, seed: 7);
		// Forty frames let everyone land before the bot is watched.
		GameRun.Run(40);
		CharVars bot = GameRun.Player(4);
		float start = bot.transform.position.x, highest = bot.transform.position.y;
		bool attacked = false;
		for (int i = 0; i < 600; i++)
		{
			GameRun.Run(1);
			highest = Mathf.Max(highest, bot.transform.position.y);
			attacked |= bot.attack_strength > 0;
		}
		Assert.True(Mathf.Abs(bot.transform.position.x - start) > 1);
		Assert.True(highest > 1);
		Assert.True(attacked);
		// At least one of the other three took damage, so the bot's attacks hit and don't just
		// swing.
		Assert.True(GameRun.Player(1).damage_total + GameRun.Player(2).damage_total + GameRun.Player(3).damage_total > 0);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheBotKeepsItsMindForAWhileAndNeverHoldsBothWays()
	{
		GameRun.Load(2, seed: 3);
		// Set after Load, because Load puts every bot level back to 0.
		glob.bot_level_2 = 1;
		GameRun.Run(40);
		CharVars bot = GameRun.Player(2), target = GameRun.Player(1);
		CharacterBehavoir brain = bot.GetComponent<CharacterBehavoir>();
		int changes = 0;
		bool chasing = false;
		for (int i = 0; i < 400; i++)
		{
			float x = bot.transform.position.x;	// the target stays 4 away, on the side of the stage's middle
			target.transform.position = new Vector3(x + (x > 0 ? -4 : 4), bot.transform.position.y, 0);
			GameRun.Run(1);
			Assert.False(brain.Chol[18] == 1 && brain.Chol[19] == 1);	// left and right at once: it would stand still
			bool now = brain.Chol[18] == 1 || brain.Chol[19] == 1;
			// Each switch between chasing (left or right held) and waiting counts once.
			if (now != chasing) changes++;
			chasing = now;
		}
		Assert.InRange(changes, 2, 5);	// chasing or waiting holds 100 to 190 frames between its rethinks, not a coin toss a frame
	}
}
