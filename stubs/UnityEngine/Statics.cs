// Stand-in for the Unity engine's API (UnityEngine): the engine's settings and services that the
// scripts call. Engine resets them for a fresh scene and runs the frames that they read.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class RenderSettings
	{
		public static Color fogColor { get; set; }
		public static Color ambientLight { get; set; }
	}

	public static class Time
	{
		public static float time => (float)Engine.now;
		public static float deltaTime => Engine.step;
	}

	/// <summary>A key or button is down in the frame in which the host pressed it (Engine.Press).</summary>
	public static class Input
	{
		internal static readonly HashSet<string> pressed = new HashSet<string>();

		public static bool GetKeyUp(string name) => pressed.Contains(name);
		public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
	}

	public static class Application
	{
		public static bool isWebPlayer => false;

		/// <summary>Records that the game asked to quit (Engine.quit); the host ends the run.</summary>
		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public static class Screen
	{
		public static bool lockCursor { get; set; }
		public static bool showCursor { get; set; }
		public static int width => 1280;
		public static int height => 720;
	}

	/// <summary>Keeps the colour and depth that the scripts set; there is no renderer to draw.</summary>
	public static class GUI
	{
		public static Color color { get; set; }
		public static int depth { get; set; }

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
