/*
 * Only a key named exactly "escape" quits, and "Esc" does not.
 */
using UnityEngine;
using Xunit;

public class ExitGameTests : LevelTest
{
	[Fact]
	public void EscapeQuits()
	{
		Play("press Esc");
		Assert.False(Engine.quit);
		Play("press escape");
		Assert.True(Engine.quit);
	}
}
