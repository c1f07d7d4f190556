using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scene, the fog and the cursor are the engine's static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays the example's level, as the start builds it, through its commands.</summary>
public abstract class LevelTest
{
	protected LevelTest()
	{
		Level.Build();
	}

	/// <summary>Runs the commands; none may print, so a script's exception fails the test.</summary>
	protected static void Play(params string[] commands)
	{
		StringWriter printed = new StringWriter();
		System.Console.SetOut(printed);
		foreach (string command in commands)
			Commands.Run(command);
		Assert.Equal("", printed.ToString());
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static int Count(string name) => Engine.objects.Count(o => o.name == name);

	/// <summary>Puts a copy of one of the shrine's outputs in the scene, named as the shrine names it.</summary>
	protected static void Make(System.Func<Shrine, GameObject> output)
	{
		GameObject prefab = output(Find("Shrine").GetComponent<Shrine>());
		Object.Instantiate(prefab, new Vector3(0, 1, -3), Quaternion.identity).name = prefab.name;
	}
}
