// Stand-in for the Unity engine: renderer, material, texture, sound, animation, light, mesh, rigidbody and box collider.
// Nothing is drawn or heard; each keeps what the scripts set on it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader in this stub, unlike Unity, whose Shader.Find returns null
		/// for a shader it cannot find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; shader = source.shader; }
		public void SetTexture(string propertyName, Texture texture) { if (propertyName == "_MainTex") mainTexture = texture; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public bool castShadows = true, receiveShadows = true;
		Material own;
		// the renderer's own copy, as Unity's renderer.material gives
		public Material material
		{
			get { return own ?? (own = new Material()); }
			set { own = value == null ? null : new Material(value); }
		}
		internal override void CopyFrom(Component original)
		{
			Renderer r = (Renderer)original;
			enabled = r.enabled;
			if (r.own != null) own = new Material(r.own);
		}
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices;
		public int[] triangles;
		public Vector3[] normals;
		public Vector2[] uv;
	}

	public class MeshFilter : Component
	{
		Mesh m;
		public Mesh mesh { get { return m ?? (m = new Mesh()); } set { m = value; } }
		internal override void CopyFrom(Component original) { }
	}

	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1, volume = 1, maxDistance = 500, minDistance = 1;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play and Pause only set isPlaying in this stub, and nothing sounds. In Unity, isPlaying
		/// also turns false by itself when a clip that does not loop reaches its end.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
	}

	public class AnimationState
	{
		public string name;
		public float time, speed = 1;
	}

	public class Animation : Behaviour
	{
		internal readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		public string playing { get; private set; }

		internal void AddClip(string clip) { clips[clip] = new AnimationState { name = clip }; }

		public AnimationState this[string clip]
		{
			get { AnimationState s; return clips.TryGetValue(clip, out s) ? s : null; }
		}

		public bool Play(string clip)
		{
			if (!clips.ContainsKey(clip)) return false;
			playing = clip;
			return true;
		}

		internal override void CopyFrom(Component original)
		{
			foreach (AnimationState s in ((Animation)original).clips.Values) AddClip(s.name);
		}
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
		internal override void CopyFrom(Component original) { }
	}

	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override void CopyFrom(Component original)
		{
			center = ((BoxCollider)original).center;
			size = ((BoxCollider)original).size;
		}

		// world-space bounds, scaled with the transform (rotation is not applied)
		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.TransformPoint(center);
			Vector3 s = transform.lossyScale;
			Vector3 half = new Vector3(Math.Abs(s.x * size.x), Math.Abs(s.y * size.y), Math.Abs(s.z * size.z)) * 0.5f;
			min = c - half;
			max = c + half;
		}
	}
}
