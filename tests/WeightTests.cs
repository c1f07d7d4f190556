/*
 * Checks a slot that parents, aligns on x and makes kinematic the first item dropped into it. It
 * pushes any later item 0.75 back along z and clears its state once the item is taken away.
 */
using UnityEngine;
using Xunit;

public class WeightTests : LevelTest
{
	[Fact]
	public void HoldsTheFirstItemAndFreesItselfWhenEmptied()
	{
		Weight slot = Find("Port1").GetComponent<Weight>();
		Play("drop \"VHS (MAG)\" Port1");
		Transform tape = Find("VHS (MAG)").transform;
		Assert.True(slot.itemPresent);
		Assert.Same(slot.transform, tape.parent);
		Assert.Equal(slot.transform.position.x, tape.position.x);
		Assert.True(tape.rigidbody.isKinematic);
		// Dropping the held tape on the Player pulls it out of the slot, which must reset both
		// itemPresent and newVideo.
		Play("drop \"VHS (MAG)\" Player");
		Assert.False(slot.itemPresent);
		Assert.Null(slot.newVideo);
	}

	[Fact]
	public void AFullSlotPushesANewcomerBack()
	{
		Play("drop \"VHS (MAG)\" Port1", "drop \"VHS (ZIN)\" Port1");
		Transform newcomer = Find("VHS (ZIN)").transform;
		Assert.Null(newcomer.parent);
		Assert.Equal(Find("Port1").transform.position.z - 0.75f, newcomer.position.z);
		Assert.Equal(1, Find("Port1").transform.childCount);
	}
}
