/*
 * Checks that clicking the door moves the player to the far room behind a fade only while
 * Door.unlocked is set.
 */
using UnityEngine;
using Xunit;

public class DoorTests : LevelTest
{
	[Fact]
	public void UnlockedItFadesOutMovesThePlayerAndFadesIn()
	{
		Door.unlocked = true;
		// The first four seconds let the opening fade clear, so a nonzero alpha afterwards comes
		// from the door.
		Play("wait 4", "click Door", "wait 0.9");
		Assert.True(GUI.color.a > 0);
		Assert.Equal(0, Find("Player").transform.position.z);
		Play("wait 1");
		Vector3 room = Find("Player").transform.position;
		Assert.Equal((0f, 1f, 20f), (room.x, room.y, room.z));
		float covered = GUI.color.a;
		Play("wait 1.5");
		Assert.True(GUI.color.a < covered);
	}

	[Fact]
	public void LockedItLeavesThePlayerWhereHeIs()
	{
		Play("wait 4", "click Door", "wait 3");
		Assert.Equal(0, Find("Player").transform.position.z);
		Assert.Equal(0, GUI.color.a);
	}
}
