/*
 * Checks the tomb against red fog. Before the fog, a click leaves it silent and still. Once the
 * fog is red it knocks and moves, and a click swaps in a scream for a few seconds before the
 * knocking comes back.
 */
using UnityEngine;
using Xunit;

public class TombTests : LevelTest
{
	[Fact]
	public void InRedFogItKnocksAndAClickScreamsThenKnocksAgain()
	{
		GameObject tomb = Find("Tomb");
		Play("click Tomb", "wait 1");
		Assert.Null(tomb.audio.clip);
		Assert.False(tomb.GetComponent<movingChar>().enabled);
		RenderSettings.fogColor = Color.red;
		Play("wait 0");
		Assert.Equal("knocking", tomb.audio.clip.name);
		Assert.True(tomb.audio.isPlaying);
		Assert.True(tomb.GetComponent<movingChar>().enabled);
		Play("click Tomb", "wait 5.5");
		Assert.Equal("scream", tomb.audio.clip.name);
		Play("wait 1");
		Assert.Equal("knocking", tomb.audio.clip.name);
	}
}
