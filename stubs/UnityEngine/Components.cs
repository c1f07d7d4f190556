// Stand-in for the Unity engine's API (UnityEngine): the components and assets that the scripts
// call. Art and sound are named placeholders; there is no renderer, sound device or physics.
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material { get; set; }
		public bool enabled { get; set; } = true;
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Keeps what it was told to play, so that a run can see it; nothing is heard.</summary>
	public class AudioSource : Behaviour
	{
		bool played;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float pitch { get; set; } = 1;
		public bool isPlaying => enabled && played && clip;

		public void Play()
		{
			played = enabled;
		}

		public void PlayOneShot(AudioClip clip)
		{
			// A one-shot sound leaves clip and isPlaying as they are, and there is no device to hear it.
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
	}

	public class Collider : Component
	{
	}

	/// <summary>What OnCollisionEnter is told of the other object.</summary>
	public class Collision
	{
		public Collision(Transform transform)
		{
			this.transform = transform;
		}

		public Transform transform { get; }
	}

	public class Camera : Behaviour
	{
		/// <summary>The enabled camera of the object tagged "MainCamera".</summary>
		public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera")
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);
	}
}
