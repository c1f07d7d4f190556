// The start: builds the level, then takes the player's actions as typed commands, one a line, and
// runs a frame after each, as the engine would between the player's inputs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Commands
{
	/// <summary>
	/// Builds the level once, then reads until input ends or a command has set Engine.quit; the
	/// quit test comes first, so no line is read after the game quits.
	/// </summary>
	public static void Main()
	{
		Level.Build();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
		if (Engine.quit)
			Console.WriteLine("The game quit.");
	}

	/// <summary>Runs one command (a name with spaces in double quotes), then one frame.</summary>
	public static void Run(string line)
	{
		// A quoted run gives its text without the quotes, and anything else splits on spaces: drop
		// "VHS (MAG)" VCR gives drop, VHS (MAG) and VCR, while an unclosed quote stays part of its
		// word.
		List<string> words = Regex.Matches(line, "\"([^\"]*)\"|\\S+")
			.Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
		// A blank line returns before the closing frame, so it does not advance time.
		if (words.Count == 0)
			return;
		// The key joins the verb to its argument count, so "drop A B" becomes "drop 2", and a
		// wrong count falls through to the help line.
		switch (words[0] + " " + (words.Count - 1))
		{
			case "click 1":
				// Named has already printed a message for a missing name, and null fails the
				// pattern, so nothing is sent.
				if (Named(words[1]) is GameObject clicked)
					Catch(() => clicked.SendMessage("OnMouseDown"));
				break;
			case "drop 2":
				// Because of &&, a missing item skips the target lookup, so only the first missing
				// name is reported.
				if (Named(words[1]) is GameObject item && Named(words[2]) is GameObject target)
					Catch(() => Drop(item, target));
				break;
			case "press 1":
				// The key is only recorded here; scripts see it in the frame at the end of Run,
				// and that frame clears it.
				Engine.Press(words[1]);
				break;
			case "wait 1":
				// When parsing fails, seconds is 0, so the loop runs no frames.
				if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
					Console.WriteLine("Not a number of seconds: " + words[1]);
				// The frame count is seconds divided by step, rounded: "wait 1" gives 50 frames,
				// 51 with the closing frame, and "wait 0" runs only the closing frame.
				for (int i = 0; i < Math.Round(seconds / Engine.step); i++)
					Catch(Engine.Frame);
				break;
			case "status 0":
				Status();
				break;
			case "look 1":
				if (Named(words[1]) is GameObject seen)
					Look(seen);
				break;
			default:
				Console.WriteLine("Unknown command: " + line + " (click NAME, drop ITEM TARGET, press KEY, wait SECONDS, status, look NAME)");
				break;
		}
		// Every command, unknown ones included, ends with one frame, so status and look print the
		// state before that frame and still advance time by one step.
		Catch(Engine.Frame);
	}

	/// <summary>A script's exception is printed, and the run goes on.</summary>
	static void Catch(Action action)
	{
		try
		{
			action();
		}
		catch (Exception e)
		{
			Console.WriteLine(e);
		}
	}

	/// <summary>
	/// GameObject.Find returns null when nothing matches, and the implicit bool turns that into the
	/// printed message.
	/// </summary>
	static GameObject Named(string name)
	{
		GameObject found = GameObject.Find(name);
		if (!found)
			Console.WriteLine("No object is named " + name + ".");
		return found;
	}

	/// <summary>The item falls onto the target: it lands there, and the target is told so.</summary>
	static void Drop(GameObject item, GameObject target)
	{
		// Only an object with a Collider can be dropped; every Item has one, and so do the Player
		// and the Leyak.
		Collider collider = item.GetComponent<Collider>();
		if (!collider)
		{
			Console.WriteLine(item.name + " cannot be carried.");
			return;
		}
		// Detaching first makes a held item a root again, so GameObject.Find prefers it to any
		// same-named object that is still held.
		item.transform.parent = null;
		item.transform.position = target.transform.position;
		// Only the target's scripts get these three messages, in this order, and each script that
		// lacks the method is skipped.
		target.SendMessage("OnCollisionEnter", new Collision(item.transform));
		target.SendMessage("OnTriggerEnter", collider);
		target.SendMessage("OnTriggerStay", collider);
	}

	/// <summary>
	/// The alpha of GUI.color is shown with two decimals as "screen covered".
	/// </summary>
	static void Status()
	{
		Console.WriteLine("fog " + Show(RenderSettings.fogColor) + ", ambient light " + Show(RenderSettings.ambientLight)
			+ ", door " + (Door.unlocked ? "unlocked" : "locked") + ", screen covered " + GUI.color.a.ToString("0.00", CultureInfo.InvariantCulture)
			+ ", cursor " + (Screen.lockCursor ? "locked" : "free") + " and " + (Screen.showCursor ? "shown" : "hidden")
			+ (Engine.quit ? ", quit" : ""));
	}

	/// <summary>
	/// Lists position, parent, children, renderer and audio state, then each script with its int,
	/// float and bool fields.
	/// </summary>
	static void Look(GameObject seen)
	{
		Transform t = seen.transform;
		IEnumerable<string> children = Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name);
		Console.WriteLine(seen.name + " at " + Show(t.position) + ", parent " + Show(t.parent)
			+ ", children: " + (t.childCount == 0 ? "none" : string.Join(", ", children)));
		if (seen.renderer)
			Console.WriteLine("  " + (seen.renderer.enabled ? "shown" : "hidden") + ", material " + Show(seen.renderer.material)
				+ (seen.renderer.material ? ", texture " + Show(seen.renderer.material.mainTexture) : ""));
		if (seen.audio)
			Console.WriteLine("  clip " + Show(seen.audio.clip) + (seen.audio.isPlaying ? ", playing" : ", silent")
				+ (seen.audio.loop ? " in a loop" : ""));
		// GetFields with no flags returns public fields, static ones included, so a static flag
		// such as Door.unlocked is listed on its script.
		foreach (MonoBehaviour script in seen.GetComponents<MonoBehaviour>())
			Console.WriteLine("  " + script.GetType().Name + (script.enabled ? " enabled" : " disabled") + string.Concat(script.GetType().GetFields()
				.Where(f => f.FieldType == typeof(int) || f.FieldType == typeof(float) || f.FieldType == typeof(bool))
				.Select(f => ", " + f.Name + " " + Convert.ToString(f.GetValue(script), CultureInfo.InvariantCulture))));
	}

	/// <summary>
	/// The implicit bool is false for destroyed objects as well as null, so a destroyed asset
	/// prints as "none".
	/// </summary>
	static string Show(Object thing) => thing ? thing.name : "none";

	static string Show(Vector3 p) => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", p.x, p.y, p.z);

	/// <summary>
	/// Only exact matches get a name; the fresh scene's grey fog prints as (0.5, 0.5, 0.5, 1).
	/// </summary>
	static string Show(Color c) => c == Color.white ? "white" : c == Color.black ? "black" : c == Color.red ? "red"
		: string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", c.r, c.g, c.b, c.a);
}
