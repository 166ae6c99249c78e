// Stand-in for the Unity engine (not Unity itself): sound, animation, physics values, rendering values,
// particles and cameras. Nothing is heard, simulated or drawn; each part keeps and reports its state.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; set; } = 1;
	}

	public class AudioSource : Behaviour
	{
		bool playing;
		float end;
		public AudioClip clip { get; set; }
		public float pitch { get; set; } = 1;
		public bool loop { get; set; }

		// Ends once the clip's length has passed, unless it loops.
		public bool isPlaying => playing && (loop || Engine.clock < end);

		public void Play()
		{
			if (clip == null) return;
			playing = true;
			// Pitch is ignored, so the clip counts as playing for its full length at any pitch; in
			// Unity, playback time shrinks as pitch rises.
			end = Engine.clock + clip.length;
		}
		public void Stop() => playing = false;
		public void Pause() => playing = false;
		/// <summary>
		/// Both one-shot calls play nothing and leave isPlaying as it was; Unity plays the clip,
		/// and PlayClipAtPoint also makes a temporary object to play it.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
		public static bool pause { get; set; }
	}

	public class AnimationClip : Object
	{
		public float length { get; set; } = 1;
	}

	public class AnimationState
	{
		internal AnimationClip clip;
		internal bool playing;
		public float speed { get; set; } = 1;
		public float normalizedTime { get; set; }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip { get; set; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s) && clip != null && clip.name == name)
					states[name] = s = new AnimationState { clip = clip };
				return s;
			}
		}

		public bool isPlaying => states.Values.Any(s => s.playing);

		public bool Play()
		{
			AnimationState s = clip == null ? null : this[clip.name];
			if (s == null) return false;
			s.playing = true;
			s.normalizedTime = 0;
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values) { s.playing = false; s.normalizedTime = 0; }
		}

		// A clip that reaches its end stops and rewinds.
		internal void Tick()
		{
			foreach (AnimationState s in states.Values.Where(s => s.playing && enabled))
			{
				s.normalizedTime += Time.deltaTime * s.speed / s.clip.length;
				if (s.normalizedTime >= 1) { s.playing = false; s.normalizedTime = 0; }
			}
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed { get; set; } = 1;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool b) && b;
		/// <summary>
		/// Any name is stored and read back here; Unity keeps only the parameters its controller
		/// defines and warns about any other name.
		/// </summary>
		public void SetBool(string name, bool value) => bools[name] = value;
	}

	public enum RigidbodyConstraints { None = 0, FreezePosition = 14, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		public bool freezeRotation { get; set; }
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public float mass { get; set; } = 1;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class CapsuleCollider : Collider { }

	public struct ContactPoint
	{
		public Vector3 normal;
	}

	public class Collision
	{
		public Collider collider { get; set; }
		public GameObject gameObject => collider.gameObject;
		public Vector3 relativeVelocity { get; set; }
		public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
	}

	public static class Physics
	{
		// There is no physics world: nothing is hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => false;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Color color { get; set; } = Color.white;
		public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => offsets["_MainTex"] = value; }
		public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
		public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero;
	}

	public class Renderer : Component
	{
		Material shared;
		public bool enabled { get; set; } = true;
		public Material material { get => shared ?? (shared = new Material { name = name + " (Instance)" }); set => shared = value; }
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public int[] triangles { get; set; } = new int[0];
		public Vector3[] normals { get; set; } = new Vector3[0];

		// Each vertex's normal is the mean of the faces that share it.
		public void RecalculateNormals()
		{
			var n = new Vector3[vertices.Length];
			for (int i = 0; i + 2 < triangles.Length; i += 3)
			{
				int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
				Vector3 face = Vector3.Cross(vertices[b] - vertices[a], vertices[c] - vertices[a]).normalized;
				n[a] += face; n[b] += face; n[c] += face;
			}
			normals = n.Select(v => v.normalized).ToArray();
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; } = new Mesh();
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
		public float minEmission { get; set; }
		public float maxEmission { get; set; }
		public float maxSize { get; set; }
	}

	public class Camera : Behaviour
	{
		public static Camera main =>
			Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
		public float[] layerCullDistances { get; set; } = new float[32];
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1;
	}
}
