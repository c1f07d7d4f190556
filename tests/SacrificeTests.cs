/*
 * Checks the altar's karma: what each offering adds, what it leaves in the scene, and what happens
 * once the door unlocks.
 */
using UnityEngine;
using Xunit;

public class SacrificeTests : LevelTest
{
	[Fact]
	public void AnOfferingAddsItsLevelInKarma()
	{
		Sacrifice altar = Find("Altar").GetComponent<Sacrifice>();
		// Make puts a copy named "Soul Cube" into the scene, so the drop below can find it by that
		// name.
		Make(shrine => shrine.soulCube);
		Play("drop \"VHS (MAG)\" Altar");
		// Karma starts at 1, so a Level1 tape makes 2, and the Level2 Soul Cube then makes 4.
		Assert.Equal(2, altar.karma);
		Assert.Null(Find("VHS (MAG)"));
		Assert.NotNull(Find("Explosion(Clone)"));
		Play("drop \"Soul Cube\" Altar");
		Assert.Equal(4, altar.karma);
	}

	[Fact]
	public void AnUntaggedThingIsIgnoredAndStays()
	{
		Play("drop Player Altar");
		Assert.Equal(1, Find("Altar").GetComponent<Sacrifice>().karma);
		Assert.NotNull(Find("Player"));
	}

	[Fact]
	public void KarmaOver49UnlocksTheDoorAndPlaysItsSound()
	{
		// With karma at 48, the first tape brings it to 49 and the door stays locked; the second
		// brings it to 50, which unlocks it.
		Find("Altar").GetComponent<Sacrifice>().karma = 48;
		Play("drop \"VHS (MAG)\" Altar");
		Assert.False(Door.unlocked);
		Play("drop \"VHS (ZIN)\" Altar");
		Assert.True(Door.unlocked);
		Assert.Equal("open", Find("Door").audio.clip.name);
		Assert.True(Find("Door").audio.isPlaying);
		Assert.Null(Find("Altar").GetComponent<Sacrifice>());
	}

	[Fact]
	public void Level4TurnsTheLevelToHell()
	{
		Make(shrine => shrine.godhed);
		Play("drop \"VHS (Godhed)\" Altar");
		Assert.True(RenderSettings.fogColor == Color.red && RenderSettings.ambientLight == Color.red);
		Assert.True(Door.unlocked);
		Assert.Null(Find("Leyak"));
		Assert.NotNull(Find("Leyak Cult(Clone)"));
		Assert.NotNull(Find("Blood Pile(Clone)"));
	}

	[Fact]
	public void NearTheLeyakAnOfferingCountsTwice()
	{
		// Dropping the leyak onto the altar moves it to the altar's position, so the tape is worth
		// 2 and karma goes from 1 to 3.
		Play("drop Leyak Altar", "drop \"VHS (MAG)\" Altar");
		Assert.Equal(3, Find("Altar").GetComponent<Sacrifice>().karma);
	}
}
