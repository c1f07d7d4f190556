/*
 * Checks that the window keeps its night texture until the fog turns red, then switches the same
 * material to the hell texture.
 */
using UnityEngine;
using Xunit;

public class WindowChangeTests : LevelTest
{
	[Fact]
	public void RedFogPutsTheHellTextureOnTheWindow()
	{
		Material glass = Find("Window").renderer.material;
		Play("wait 1");
		Assert.Equal("night", glass.mainTexture.name);
		RenderSettings.fogColor = Color.red;
		Play("wait 0");
		Assert.Equal("hellTexture", glass.mainTexture.name);
	}
}
