// Stand-in for the Unity engine (UnityEngine): the built-in components the game's scripts use.
// No physics simulation, rendering or sound: each holds the state the scripts set and read.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		bool sleeping;

		public bool isKinematic { get; set; }

		public Vector3 velocity { get; set; }

		public Vector3 angularVelocity { get; set; }

		public void Sleep()
		{
			sleeping = true;
			velocity = angularVelocity = Vector3.zero;
		}

		public void WakeUp()
		{
			sleeping = false;
		}

		public bool IsSleeping()
		{
			return sleeping;
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
	}

	public enum ConfigurableJointMotion { Locked, Limited, Free }

	public class ConfigurableJoint : Component
	{
		public ConfigurableJointMotion yMotion { get; set; } = ConfigurableJointMotion.Free;

		public ConfigurableJointMotion angularYMotion { get; set; } = ConfigurableJointMotion.Free;
	}

	public class Material : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class MeshRenderer : Component
	{
		Material[] shared = new Material[0];

		public Material material
		{
			get { return shared.Length > 0 ? shared[0] : null; }
			set { shared = new[] { value }; }
		}

		public Material[] materials
		{
			get { return (Material[])shared.Clone(); }
			set { shared = (Material[])value.Clone(); }
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera rendering right now (during OnWillRenderObject), else null.</summary>
		public static Camera current { get; internal set; }
	}

	public class Animator : Behaviour
	{
		readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	/// <summary>No sound: a source counts as playing from Play or PlayOneShot until Stop or until
	/// it is disabled.</summary>
	public class AudioSource : Behaviour
	{
		bool playing;

		public AudioClip clip { get; set; }

		public bool mute { get; set; }

		public bool isPlaying
		{
			get { return playing && enabled; }
		}

		public void Play()
		{
			playing = enabled && gameObject.activeInHierarchy;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Play();
		}

		public void Stop()
		{
			playing = false;
		}

		/// <summary>Plays the clip on a new object named "One shot audio" that lives one frame.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			var go = new GameObject("One shot audio");
			go.transform.position = position;
			var source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			go.AddComponent<OneShotAudio>();
		}

		class OneShotAudio : MonoBehaviour
		{
			void Update()
			{
				Destroy(gameObject);
			}
		}
	}
}
