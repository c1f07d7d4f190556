/*
 * Checks what the TV shows and plays for each tape dropped into the VCR, and how red fog takes
 * over a playing tape.
 */
using UnityEngine;
using Xunit;

public class HDTVTests : LevelTest
{
	[Fact]
	public void PlaysTheInsertedTapeAndIsBlackAndSilentWhenEmpty()
	{
		GameObject tv = Find("HDTV");
		Play("drop \"VHS (MAG)\" VCR");
		Assert.Equal("mag", tv.renderer.material.name);
		Assert.Equal("magMusic", tv.audio.clip.name);
		Assert.True(tv.audio.isPlaying);
		// Clicking the VCR takes the tape out, and "wait 0" adds a further single frame before the
		// checks.
		Play("click VCR", "wait 0");
		Assert.Equal("black", tv.renderer.material.name);
		Assert.False(tv.audio.isPlaying);
		Play("drop \"VHS (ZIN)\" VCR");
		Assert.Equal("zinMusic", tv.audio.clip.name);
		Assert.True(tv.audio.isPlaying);
	}

	[Fact]
	public void InRedFogTheNightmareTakesOverAPlayingTapeInALoopAndTheDoorUnlocks()
	{
		GameObject tv = Find("HDTV");
		Play("drop \"VHS (MAG)\" VCR");
		// The fog is set directly between commands, so the frame run by "wait 0" is the first to
		// see red.
		RenderSettings.fogColor = Color.red;
		Play("wait 0");
		Assert.Equal("nightmareMaterial", tv.renderer.material.name);
		Assert.Equal("nightmareSounds", tv.audio.clip.name);
		Assert.True(tv.audio.isPlaying && tv.audio.loop);
		Assert.True(Door.unlocked);
	}
}
