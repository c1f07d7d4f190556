/*
 * Checks the camera's fade: nearly covered just after the build, then clear, covered or clear
 * again four seconds after each step.
 */
using UnityEngine;
using Xunit;

public class FadeTests : LevelTest
{
	[Fact]
	public void FadesInAtTheStartThenOutAndInWhenTold()
	{
		Assert.InRange(GUI.color.a, 0.9f, 0.999f);
		Play("wait 4");
		Assert.Equal(0, GUI.color.a);
		Camera.main.SendMessage("fadeOut");
		Play("wait 4");
		Assert.Equal(1, GUI.color.a);
		Camera.main.SendMessage("fadeIn");
		Play("wait 4");
		Assert.Equal(0, GUI.color.a);
	}
}
