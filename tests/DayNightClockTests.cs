/*
 * Plays long waits of game time and checks that the fog swaps between black and white, with the
 * leyak's two chase scripts swapping with it, and that red fog stops the swapping.
 */
using UnityEngine;
using Xunit;

public class DayNightClockTests : LevelTest
{
	[Fact]
	public void EveryFourMinutesTheFogAndTheChaseSwitch()
	{
		Behaviour white = (Behaviour)Find("Leyak").GetComponent("AstarAI");
		Behaviour black = (Behaviour)Find("Leyak").GetComponent("AstarAI2");
		// Each wait runs its frames plus one more, so these totals bracket a switch that falls
		// between 235 and 237 seconds of play.
		Play("wait 235");
		Assert.True(RenderSettings.fogColor == Color.black && black.enabled && !white.enabled);
		Play("wait 2");
		Assert.True(RenderSettings.fogColor == Color.white && white.enabled && !black.enabled);
		Play("wait 236");
		Assert.True(RenderSettings.fogColor == Color.black && black.enabled && !white.enabled);
	}

	[Fact]
	public void RedFogEndsTheSwitching()
	{
		RenderSettings.fogColor = Color.red;
		Play("wait 240");
		Assert.True(RenderSettings.fogColor == Color.red);
		Assert.False(((Behaviour)Find("Leyak").GetComponent("AstarAI")).enabled);
	}
}
