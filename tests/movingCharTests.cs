/*
 * Checks that once the fog is red the tomb moves up and down between its start height and about
 * half a unit above it, without ever shifting along z, sampled over 120 steps.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class movingCharTests : LevelTest
{
	[Fact]
	public void SwingsBetweenItsStartAndStartPlusDistance()
	{
		Transform tomb = Find("Tomb").transform;
		Vector3 start = tomb.position;
		RenderSettings.fogColor = Color.red;
		List<float> heights = new List<float>();
		for (int frame = 0; frame < 120; frame++)
		{
			Play("wait 0");
			heights.Add(tomb.position.y);
			Assert.Equal(start.z, tomb.position.z);
		}
		Assert.InRange(heights.Min(), start.y, start.y + 0.02f);
		Assert.InRange(heights.Max(), start.y + 0.48f, start.y + 0.5f);
	}
}
