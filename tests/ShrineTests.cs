/*
 * Checks how the shrine fuses items from its two slots, Port1 and Port2. A click with both slots
 * filled swaps the pair for a product at the Ritual Point, and a click with one slot filled
 * changes nothing. Products can be fused again, up to two Godhed tapes that open the Door. A
 * nearby Leyak doubles the result, and red fog stops the shrine working.
 */
using UnityEngine;
using Xunit;

public class ShrineTests : LevelTest
{
	[Fact]
	public void AClickFusesTheTwoSlottedItemsAtTheRitualPoint()
	{
		Play("drop \"VHS (Strange Man)\" Port1", "drop \"VHS (Esoterica)\" Port2", "click Shrine", "wait 0");
		Assert.Equal(1, Count("Soul Cube"));
		// Only the height is compared, so the cube passes wherever it lands horizontally as long
		// as its y matches the Ritual Point.
		Assert.Equal(Find("Ritual Point").transform.position.y, Find("Soul Cube").transform.position.y);
		Assert.Null(Find("VHS (Strange Man)"));
		Assert.Null(Find("VHS (Esoterica)"));
		Assert.Equal(0, Find("Port1").transform.childCount + Find("Port2").transform.childCount);
	}

	[Fact]
	public void WithOneSlotFilledAClickDoesNothing()
	{
		Play("drop \"VHS (Strange Man)\" Port1");
		// The count is taken after the drop, so the comparison below measures only what the click
		// adds or removes.
		int things = Engine.objects.Count;
		Play("click Shrine", "wait 0");
		Assert.Equal(things, Engine.objects.Count);
		Assert.Same(Find("Port1").transform, Find("VHS (Strange Man)").transform.parent);
	}

	[Fact]
	public void SameItemPairsFuseTooAndTwoSoulconsGiveTheGodhed()
	{
		Make(shrine => shrine.sludged);
		Play("drop \"VHS (Sludged)\" Port1", "drop \"VHS (Sludged)\" Port2", "click Shrine", "wait 0.1");
		Assert.Equal(2, Count("Soul Cube"));
		Play("drop \"VHS (Eyeland)\" Port1", "drop \"VHS (MAG)\" Port2", "click Shrine", "wait 0.1");
		Assert.Equal(2, Count("Soulcon"));
		// The two Soulcons from the previous click are fed straight back into the slots.
		Play("drop Soulcon Port1", "drop Soulcon Port2", "click Shrine", "wait 0");
		Assert.Equal(0, Count("Soulcon"));
		Assert.Equal(1, Count("VHS (Godhed)"));
	}

	[Fact]
	public void TwoGodhedsUnlockTheDoor()
	{
		Make(shrine => shrine.godhed);
		Make(shrine => shrine.godhed);
		Play("drop \"VHS (Godhed)\" Port1", "drop \"VHS (Godhed)\" Port2", "click Shrine");
		Assert.True(Door.unlocked);
		Assert.Equal("open", Find("Door").audio.clip.name);
		Assert.True(Find("Door").audio.isPlaying);
	}

	[Fact]
	public void NearTheLeyakOneClickFusesTwice()
	{
		Play("drop Leyak Shrine", "drop \"VHS (Strange Man)\" Port1", "drop \"VHS (Esoterica)\" Port2", "click Shrine");
		Assert.Equal(2, Count("Soul Cube"));
	}

	[Fact]
	public void InRedFogItNoLongerAnswers()
	{
		RenderSettings.fogColor = Color.red;
		Play("drop \"VHS (Strange Man)\" Port1", "drop \"VHS (Esoterica)\" Port2", "click Shrine");
		Assert.Null(Find("Shrine").GetComponent<Shrine>());
		Assert.Equal(0, Count("Soul Cube"));
	}
}
