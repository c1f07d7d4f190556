// Stand-in for the Unity engine's player loop: the scene and its frames, which the host (example/,
// tests/) starts and runs in the engine's place.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The fixed time step of a frame, in seconds.</summary>
		public const float step = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static long frames;
		internal static double now;

		/// <summary>Set once the game has called Application.Quit.</summary>
		public static bool quit { get; internal set; }

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
		}

		/// <summary>Empties the scene and sets time, input and the engine's settings back.</summary>
		public static void NewScene()
		{
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			Input.pressed.Clear();
			frames = 0;
			now = 0;
			quit = false;
			RenderSettings.fogColor = new Color(0.5f, 0.5f, 0.5f, 1);
			RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f, 1);
			Screen.lockCursor = false;
			Screen.showCursor = true;
			GUI.color = Color.white;
			GUI.depth = 0;
		}

		/// <summary>Takes the object out of the scene, to be copied with Instantiate.</summary>
		public static GameObject Prefab(GameObject original)
		{
			objects.Remove(original);
			return original;
		}

		/// <summary>The key or button is down during the next frame.</summary>
		public static void Press(string name)
		{
			Input.pressed.Add(name);
		}

		/// <summary>One frame: Start of the enabled scripts not yet started, all before any Update;
		/// Update; coroutines that are due; OnGUI; then what was destroyed goes. A script's exception
		/// is passed on to the host.</summary>
		public static void Frame()
		{
			try
			{
				foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled && !b.started))
				{
					b.started = true;
					Send(b, "Start");
				}
				Call("Update");
				foreach (Routine r in routines.Where(r => r.due <= now + step / 2).ToList())
				{
					routines.Remove(r);
					if (r.owner)
						Run(r.owner, r.body);
				}
				Call("OnGUI");
			}
			finally
			{
				Input.pressed.Clear();
				foreach (Object o in doomed.ToList())
					Remove(o);
				doomed.Clear();
				now = ++frames * (double)step;
			}
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

		static void Call(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.enabled && b.started)
					Send(b, message);
		}

		/// <summary>Calls the script's method of that name, public or not, if it has one; a method that
		/// returns IEnumerator runs as a coroutine.</summary>
		internal static void Send(MonoBehaviour b, string name, object value = null)
		{
			MethodInfo method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
			if (method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				b.StartCoroutine(routine);
		}

		/// <summary>Runs the routine to its next yield; it goes on in the frame in which its wait is over
		/// (the next frame for anything but WaitForSeconds).</summary>
		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			if (body.MoveNext())
			{
				double wait = body.Current is WaitForSeconds w ? w.seconds : step;
				routines.Add(new Routine { owner = owner, body = body, due = now + wait });
			}
		}

		/// <summary>A destroyed object leaves its parent and the scene, with its children; a destroyed
		/// component leaves its object.</summary>
		static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is GameObject g)
			{
				foreach (Transform child in g.transform.children.ToList())
					Remove(child.gameObject);
				g.transform.parent = null;
				objects.Remove(g);
				foreach (Component c in g.components)
					c.destroyed = true;
			}
			else if (o is Component c)
				c.gameObject.components.Remove(c);
		}
	}
}
