using UnityEngine;
using Xunit;

// Job 11: a slot whose bot level is set plays by itself.
public class BotTests
{
	[Fact]
	public void TheBotMovesToThePlayersJumpsAndLandsHits()
	{
		GameRun.Load(2, spawns: 4, seed: 7);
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
		Assert.True(GameRun.Player(1).damage_total + GameRun.Player(2).damage_total + GameRun.Player(3).damage_total > 0);
		Assert.Empty(EngineHost.Errors);
	}
}
