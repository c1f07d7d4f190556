/*
 * Checks the VCR. It takes one tape, hides it and ejects it 0.5 below its own z on a click, and it
 * refuses a second tape. The Godhed tape turns the fog and ambient light red and replaces the
 * Leyak with blood and a cult. It also consumes both the tape and the VCR component.
 */
using UnityEngine;
using Xunit;

public class VCRTests : LevelTest
{
	[Fact]
	public void TakesATapeAndEjectsItOnAClick()
	{
		Transform vcr = Find("VCR").transform;
		Play("drop \"VHS (MAG)\" VCR");
		Transform tape = Find("VHS (MAG)").transform;
		// Index 1 rather than 0 because the VCR already holds a child of its own, which is also
		// why the next test expects a child count of two with one tape inside.
		Assert.Same(tape, vcr.GetChild(1));
		Assert.False(tape.renderer.enabled);
		Play("click VCR");
		Assert.Null(tape.parent);
		Assert.True(tape.renderer.enabled);
		Assert.Equal(vcr.position.z - 0.5f, tape.position.z);
		Assert.False(vcr.gameObject.GetComponent<VCR>().videoPresent);
	}

	[Fact]
	public void RefusesASecondTapeAndAClickWithNoTapeDoesNothing()
	{
		Transform vcr = Find("VCR").transform;
		Play("click VCR", "drop \"VHS (MAG)\" VCR", "drop \"VHS (ZIN)\" VCR");
		Assert.Equal(2, vcr.childCount);
		Assert.Null(Find("VHS (ZIN)").transform.parent);
		Assert.Same(Find("VHS (MAG)").transform, vcr.gameObject.GetComponent<VCR>().curVideo);
	}

	[Fact]
	public void TheGodhedTapeTurnsTheLevelToHell()
	{
		Vector3 leyak = Find("Leyak").transform.position;
		Make(shrine => shrine.godhed);
		Play("drop \"VHS (Godhed)\" VCR");
		Assert.True(RenderSettings.fogColor == Color.red && RenderSettings.ambientLight == Color.red);
		Assert.Equal(leyak.z, Find("Blood Pile(Clone)").transform.position.z);
		Assert.NotNull(Find("Blood Explosion(Clone)"));
		Assert.NotNull(Find("Leyak Cult(Clone)"));
		Assert.Null(Find("Leyak"));
		Assert.Null(Find("VHS (Godhed)"));
		Assert.Null(Find("VCR").GetComponent<VCR>());
	}
}
