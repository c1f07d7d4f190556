/*
 * Input is cleared after each frame, so the cursor is freed only in the frame in which Esc is
 * down.
 */
using UnityEngine;
using Xunit;

public class FPSCenterTests : LevelTest
{
	[Fact]
	public void TheCursorIsLockedAndHiddenButForTheFrameOfEsc()
	{
		Assert.True(Screen.lockCursor);
		Assert.False(Screen.showCursor);
		Play("press Esc");
		Assert.False(Screen.lockCursor);
		Assert.True(Screen.showCursor);
		Play("wait 0");
		Assert.True(Screen.lockCursor);
		Assert.False(Screen.showCursor);
	}
}
