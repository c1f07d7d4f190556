// The level, built as the engine would load it: every script on its object, every field that a
// script reads set, art and sound as named placeholders, prefabs out of the scene.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Builds every object the scripts expect before the first frame, wiring each field that points at
/// another object, so no script starts with a missing reference.
/// </summary>
public static class Level
{
	/// <summary>A fresh scene with the level in it, after its first frame.</summary>
	public static void Build()
	{
		// NewScene does not reset the static Door.unlocked, so it is cleared here, letting each
		// rebuild, as in every test, start with the door locked.
		Engine.NewScene();
		Door.unlocked = false;

		// The tag together with the enabled Camera is what Camera.main looks for; FadeTests send
		// fadeOut to it.
		GameObject camera = Thing("Main Camera", 0, 1.5f, 0);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Art(camera.AddComponent<Fade>());
		camera.AddComponent<FPSCenter>();
		camera.AddComponent<ExitGame>();

		GameObject player = Thing("Player", 0, 1, 0);
		// The Collider lets the player be dropped, which SacrificeTests use to show that an
		// untagged thing is ignored.
		player.AddComponent<Collider>();

		GameObject door = Thing("Door", 0, 1, 8);
		door.AddComponent<AudioSource>();
		Door entrance = door.AddComponent<Door>();
		// DoorTests expect the player to stand at (0, 1, 20) after using the door while it is
		// unlocked.
		entrance.x = 0;
		entrance.y = 1;
		entrance.z = 20;
		entrance.player = player;

		GameObject leyak = Thing("Leyak", 20, 0, 20);
		// AstarAI starts disabled and AstarAI2 enabled; DayNightClockTests expect the two to trade
		// places as the fog switches.
		leyak.AddComponent<AstarAI>().enabled = false;
		leyak.AddComponent<AstarAI2>();
		leyak.AddComponent<Collider>();
		Thing("Clock", 0, 0, 0).AddComponent<DayNightClock>().leyak = leyak;

		// Prefab takes each of these out of the scene, so Find misses them and frames run none of
		// their scripts, while Instantiate copies them back in as "name(Clone)".
		GameObject explosion = Engine.Prefab(Thing("Explosion", 0, 0, 0));
		GameObject bloodExplosion = Engine.Prefab(Thing("Blood Explosion", 0, 0, 0));
		GameObject bloodPile = Engine.Prefab(Thing("Blood Pile", 0, 0, 0));
		GameObject leyakCult = Engine.Prefab(Thing("Leyak Cult", 20, 0, 16));

		GameObject vcr = Thing("VCR", 5, 1, 0);
		// The tray starts at the VCR's position and is parented to it.
		Thing("Tray", 5, 1, 0).transform.parent = vcr.transform;
		VCR deck = vcr.AddComponent<VCR>();
		deck.bloodExplosion = bloodExplosion;
		deck.bloodPile = bloodPile;
		deck.leyak = leyak;
		deck.leyakCult = leyakCult;

		GameObject tv = Thing("HDTV", 5, 2, 1);
		tv.AddComponent<Renderer>();
		tv.AddComponent<AudioSource>();
		Art(tv.AddComponent<HDTV>());

		// The nine tapes sit in a row at x = i - 4, from -4 to 4, at z = -2.
		string[] tapes = { "Gooworld", "MAG", "Eyeland", "Stalker", "Prophet", "ZIN", "Esoterica", "Strange Man", "Sludged" };
		for (int i = 0; i < tapes.Length; i++)
			Tape(tapes[i]).transform.position = new Vector3(i - 4, 1, -2);

		GameObject shrine = Thing("Shrine", -5, 1, 0);
		shrine.AddComponent<AudioSource>();
		Shrine fusion = Art(shrine.AddComponent<Shrine>());
		fusion.door = door;
		fusion.leyak = leyak;
		fusion.port1 = Thing("Port1", -5.5f, 1, 0);
		fusion.port2 = Thing("Port2", -4.5f, 1, 0);
		fusion.ritualpoint = Thing("Ritual Point", -5, 1.5f, 1);
		// Ports and ritual point are children of the shrine, so Look on the shrine lists them.
		foreach (GameObject part in new[] { fusion.port1, fusion.port2, fusion.ritualpoint })
			part.transform.parent = shrine.transform;
		fusion.port1.AddComponent<Weight>();
		fusion.port2.AddComponent<Weight>();
		// The tag carries the item's level: tapes are Level1, and these are Level2 to Level4;
		// SacrificeTests show an offering adding its level to karma.
		fusion.soulCube = Engine.Prefab(Item("Soul Cube", "Level2"));
		fusion.soulcon = Engine.Prefab(Item("Soulcon", "Level3"));
		fusion.godhed = Engine.Prefab(Item("VHS (Godhed)", "Level4"));
		// Each call makes a second "VHS (title)" object, and Prefab removes it at once, so Find
		// still returns the one in the row.
		fusion.gooworld = Engine.Prefab(Tape("Gooworld"));
		fusion.zin = Engine.Prefab(Tape("ZIN"));
		fusion.esoterica = Engine.Prefab(Tape("Esoterica"));
		fusion.strange = Engine.Prefab(Tape("Strange Man"));
		fusion.prophet = Engine.Prefab(Tape("Prophet"));
		fusion.stalker = Engine.Prefab(Tape("Stalker"));
		fusion.mag = Engine.Prefab(Tape("MAG"));
		fusion.eyeland = Engine.Prefab(Tape("Eyeland"));
		fusion.sludged = Engine.Prefab(Tape("Sludged"));

		GameObject altar = Thing("Altar", 0, 1, -5);
		altar.AddComponent<AudioSource>();
		Sacrifice offering = Art(altar.AddComponent<Sacrifice>());
		offering.explosion = explosion;
		offering.bloodExplosion = bloodExplosion;
		offering.bloodPile = bloodPile;
		offering.door = door;
		offering.leyak = leyak;
		offering.leyakCult = leyakCult;

		GameObject tomb = Thing("Tomb", 10, 0, -5);
		tomb.AddComponent<AudioSource>();
		Art(tomb.AddComponent<Tomb>());
		// Left disabled, so Engine.Frame does not start or update it until something enables it.
		movingChar rising = tomb.AddComponent<movingChar>();
		rising.enabled = false;
		rising.posEndDistance = new Vector3(0, 0.5f, 0);

		GameObject window = Thing("Window", 0, 3, 10);
		// The window's material and texture are set here by hand, because Art fills only fields of
		// MonoBehaviour scripts, not of a Renderer.
		window.AddComponent<Renderer>().material = new Material { name = "window", mainTexture = new Texture2D { name = "night" } };
		Art(window.AddComponent<WindowChange>());

		// The level's first frame: its scripts start.
		Engine.Frame();
	}

	/// <summary>
	/// A root object in the scene, placed at the given position.
	/// </summary>
	static GameObject Thing(string name, float x, float y, float z)
	{
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, z);
		return thing;
	}

	/// <summary>Something the player can carry: it shows, falls and collides.</summary>
	static GameObject Item(string name, string tag)
	{
		// Items are made at the origin; callers that need a place move them afterwards.
		GameObject item = Thing(name, 0, 0, 0);
		item.tag = tag;
		item.AddComponent<Renderer>();
		item.AddComponent<Rigidbody>();
		item.AddComponent<Collider>();
		return item;
	}

	static GameObject Tape(string title)
	{
		GameObject tape = Item("VHS (" + title + ")", "Level1");
		// Instantiate copies localScale, so clones of a tape keep this shape.
		tape.transform.localScale = new Vector3(0.35f, 0.15f, 0.5f);
		return tape;
	}

	/// <summary>Gives each clip, material and texture field of the script a placeholder named after it.</summary>
	static T Art<T>(T script) where T : MonoBehaviour
	{
		// Only public fields whose type is exactly AudioClip, Material or Texture2D are filled,
		// and each placeholder takes the field's name, such as the "magMusic" clip that HDTVTests
		// read.
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Material) || field.FieldType == typeof(Texture2D))
			{
				Object art = (Object)Activator.CreateInstance(field.FieldType);
				art.name = field.Name;
				field.SetValue(script, art);
			}
		return script;
	}
}
