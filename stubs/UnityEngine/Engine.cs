// Stand-in for the Unity engine: time, screen, input, GUI, physics, resources, levels, and the host's frame loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Always 0.02 in this stub, the same as fixedDeltaTime, so one Update spans exactly one
		/// physics step. In Unity, deltaTime is the measured time of each frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class QualitySettings
	{
		public static int antiAliasing;
	}

	public static class Application
	{
		public static void LoadLevel(int index) { EngineHost.levelToLoad = index; }
		public static void Quit() { EngineHost.quit = true; }
	}

	// what the host holds down this frame: buttons and keys by name, and axis values
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// A name that was never set is simply not held in this stub, and an unset axis reads 0.
		/// Unity throws for a button or axis that is missing from its input settings.
		/// </summary>
		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetButtonDown(string name) { return held.Contains(name) && !before.Contains(name); }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }

		// the host's call, once a frame before it steps
		public static void SetFrame(IEnumerable<string> buttons, IDictionary<string, float> axisValues)
		{
			before = held;
			held = new HashSet<string>(buttons);
			axes = new Dictionary<string, float>(axisValues);
		}
	}

	public static class GUI
	{
		public struct Draw
		{
			public Rect rect;
			public string texture;
			public Color color;
		}

		public static Color color = Color.white;
		public static readonly List<Draw> draws = new List<Draw>();

		public static void DrawTexture(Rect position, Texture image)
		{
			// Each call is recorded with the current GUI.color instead of being drawn, and the
			// host clears the list on every frame.
			draws.Add(new Draw { rect = position, texture = image == null ? null : image.name, color = color });
		}
	}

	public struct RaycastHit
	{
		public float distance;
	}

	public static class Physics
	{
		static readonly HashSet<int> ignored = new HashSet<int>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			int key = Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2);
			if (ignore) ignored.Add(key); else ignored.Remove(key);
		}

		internal static bool Ignored(int layer1, int layer2) { return ignored.Contains(Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2)); }

		// nearest box along the ray, skipping layer 2 and boxes that hold the origin
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = distance;
			bool found = false;
			foreach (GameObject go in EngineHost.Live())
			{
				if (go.layer == 2) continue;
				// Only BoxColliders can be hit in this stub, and their rotation is ignored,
				// whereas Unity tests every collider shape.
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null) continue;
				Vector3 min, max;
				box.Bounds(out min, out max);
				if (Inside(origin, min, max)) continue;
				float near = 0f, far = best;
				if (!Slab(origin.x, d.x, min.x, max.x, ref near, ref far) || !Slab(origin.y, d.y, min.y, max.y, ref near, ref far)
					|| !Slab(origin.z, d.z, min.z, max.z, ref near, ref far)) continue;
				best = near;
				found = true;
				hitInfo.distance = near;
			}
			return found;
		}

		static bool Inside(Vector3 p, Vector3 min, Vector3 max)
		{
			return p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;
		}

		static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1e-8f) return o >= min && o <= max;
			float t1 = (min - o) / d, t2 = (max - o) / d;
			if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
			near = Math.Max(near, t1);
			far = Math.Min(far, t2);
			return near <= far;
		}

		// moves each body by its velocity, then pushes it out of the static boxes that its own box overlaps
		internal static void Step()
		{
			GameObject[] all = EngineHost.Live();
			foreach (GameObject go in all)
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body == null) continue;
				bool freezeZ = (body.constraints & RigidbodyConstraints.FreezePositionZ) != 0;
				// Gravity is never added in this stub even when useGravity is set, whereas Unity
				// applies it to such bodies.
				Vector3 v = body.velocity * Time.fixedDeltaTime;
				if (freezeZ) v.z = 0;
				go.transform.position += v;
				BoxCollider own = go.GetComponent<BoxCollider>();
				if (own == null) continue;
				foreach (GameObject other in all)
				{
					BoxCollider box = other.GetComponent<BoxCollider>();
					// A body's box is pushed only out of boxes that have no Rigidbody, so two
					// bodies never push each other apart here, as they would in Unity.
					if (other == go || box == null || other.GetComponent<Rigidbody>() != null || Ignored(go.layer, other.layer)) continue;
					Vector3 amin, amax, bmin, bmax;
					own.Bounds(out amin, out amax);
					box.Bounds(out bmin, out bmax);
					float px = Push(amin.x, amax.x, bmin.x, bmax.x), py = Push(amin.y, amax.y, bmin.y, bmax.y), pz = Push(amin.z, amax.z, bmin.z, bmax.z);
					if (px == 0 || py == 0 || pz == 0) continue;
					Vector3 shove = new Vector3(0, py, 0);
					if (Math.Abs(px) < Math.Abs(py) && (freezeZ || Math.Abs(px) <= Math.Abs(pz))) shove = new Vector3(px, 0, 0);
					else if (!freezeZ && Math.Abs(pz) < Math.Abs(py) && Math.Abs(pz) < Math.Abs(px)) shove = new Vector3(0, 0, pz);
					go.transform.position += shove;
				}
			}
		}

		// the shortest move along one axis that ends the overlap, or 0 where the spans do not overlap
		static float Push(float amin, float amax, float bmin, float bmax)
		{
			if (amax <= bmin || amin >= bmax) return 0f;
			float left = bmin - amax, right = bmax - amin;
			return -left < right ? left : right;
		}
	}

	// blank art and the prefabs that the resources data describes; the same object for the same path
	public static class Resources
	{
		static Dictionary<string, Object> cache;
		static Dictionary<string, string[]> kinds;
		static Dictionary<string, List<string[]>> objects;

		public static Object Load(string path)
		{
			if (path == null) return null;
			if (cache == null) Read();
			string key = path.ToLowerInvariant();
			Object found;
			if (cache.TryGetValue(key, out found)) return found;
			found = objects.ContainsKey(key) ? Build(key, path) : Placeholder(key, path);
			cache[key] = found;
			return found;
		}

		static Object Placeholder(string key, string path)
		{
			for (string folder = key; folder.Contains("/");)
			{
				folder = folder.Substring(0, folder.LastIndexOf('/'));
				string[] kind;
				if (!kinds.TryGetValue(folder, out kind)) continue;
				if (kind[0] == "Texture") return new Texture { name = path };
				if (kind[0] == "Material") return new Material { name = path };
				if (kind[0] == "AudioClip") return new AudioClip { name = path, length = float.Parse(kind[1], System.Globalization.CultureInfo.InvariantCulture) };
				return new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			}
			return null;
		}

		static readonly Regex token = new Regex(@"[\w:]+(\([^)]*\))?");

		static GameObject Build(string key, string path)
		{
			GameObject root = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			foreach (string[] line in objects[key])
			{
				GameObject target = root;
				if (line[0] != "")
					foreach (string part in line[0].Split('/'))
					{
						Transform next = target.transform.Find(part);
						if (next == null)
						{
							next = new GameObject(part).transform;
							next.SetParent(target.transform);
						}
						target = next.gameObject;
					}
				foreach (Match m in token.Matches(line[1])) Apply(target, m.Value);
			}
			return root;
		}

		// one word of a data line: a component, "at(x y z)" for a local position, "tag:NAME"
		static void Apply(GameObject go, string word)
		{
			string arg = null;
			int open = word.IndexOf('(');
			if (open >= 0) { arg = word.Substring(open + 1, word.Length - open - 2); word = word.Substring(0, open); }
			float[] n = arg == null || word == "Animation" ? null : Array.ConvertAll(arg.Split(' ', StringSplitOptions.RemoveEmptyEntries), s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture));
			if (word.StartsWith("tag:")) { go.tag = word.Substring(4); return; }
			if (word == "at") { go.transform.localPosition = new Vector3(n[0], n[1], n[2]); return; }
			Component c = go.AddComponent(word);
			if (c is Animation) ((Animation)c).AddClip(arg);
			if (c is BoxCollider) { ((BoxCollider)c).center = new Vector3(n[0], n[1], n[2]); ((BoxCollider)c).size = new Vector3(n[3], n[4], n[5]); }
		}

		// folder lines "folder PATH = Kind [clip length]"; object lines "PATH [> CHILD/PATH] = words"
		static void Read()
		{
			cache = new Dictionary<string, Object>();
			kinds = new Dictionary<string, string[]>();
			objects = new Dictionary<string, List<string[]>>();
			string file = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", "resources.txt");
			foreach (string raw in File.ReadAllLines(file))
			{
				string line = raw.Trim();
				if (line == "" || line.StartsWith("#")) continue;
				int eq = line.IndexOf(" = ");
				string left = eq < 0 ? line : line.Substring(0, eq).Trim(), right = eq < 0 ? "" : line.Substring(eq + 3).Trim();
				if (left.StartsWith("folder "))
				{
					kinds[left.Substring(7).Trim().ToLowerInvariant()] = right.Split(' ');
					continue;
				}
				string[] parts = left.Split(" > ");
				string key = parts[0].Trim().ToLowerInvariant();
				if (!objects.ContainsKey(key)) objects[key] = new List<string[]>();
				objects[key].Add(new[] { parts.Length > 1 ? parts[1].Trim() : "", right });
			}
		}
	}

	// The host's side: the frame loop that Unity's player runs, the scene's live objects, level loads and quit.
	public static class EngineHost
	{
		static readonly List<GameObject> live = new List<GameObject>();
		static readonly List<Component> started = new List<Component>();
		static List<Component> toStart = new List<Component>();
		static readonly List<GameObject> toDestroy = new List<GameObject>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		internal static int levelToLoad = -1;
		internal static bool quit;
		public static bool Quit { get { return quit; } }
		public static int Frame { get; private set; }
		public static int LoadedLevel { get; private set; }
		public static Action<int> SceneBuilder;
		public static readonly List<string> Errors = new List<string>();

		public static GameObject[] Live() { return live.ToArray(); }

		internal static Type FindType(string name)
		{
			Type t;
			if (types.TryGetValue(name, out t)) return t;
			foreach (Assembly a in Scripts())
				foreach (Type c in a.GetExportedTypes())
					if (c.Name == name && typeof(Component).IsAssignableFrom(c)) t = c;
			if (t == null) throw new ArgumentException("no component class named " + name);
			return types[name] = t;
		}

		// the loaded assemblies and those they reference, where the scripts may be before anything has touched them
		static IEnumerable<Assembly> Scripts()
		{
			HashSet<string> seen = new HashSet<string>();
			Queue<Assembly> queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			while (queue.Count > 0)
			{
				Assembly a = queue.Dequeue();
				if (a.IsDynamic || !seen.Add(a.GetName().Name) || a.GetName().Name.StartsWith("System")) continue;
				yield return a;
				foreach (AssemblyName r in a.GetReferencedAssemblies())
					if (!seen.Contains(r.Name) && !r.Name.StartsWith("System") && !r.Name.StartsWith("Microsoft")) queue.Enqueue(Assembly.Load(r));
			}
		}

		// puts an object and its children into the scene; their components start next frame
		public static void Register(GameObject go)
		{
			go.live = true;
			live.Add(go);
			foreach (Component c in go.components) toStart.Add(c);
			foreach (Transform child in go.transform.children) Register(child.gameObject);
		}

		internal static void Awake(Component c) { toStart.Add(c); }

		internal static void PendingDestroy(GameObject go) { if (!toDestroy.Contains(go)) toDestroy.Add(go); }

		// empties the scene and builds level n
		public static void Load(int level)
		{
			foreach (GameObject go in live.ToArray()) Remove(go);
			live.Clear();
			started.Clear();
			toStart.Clear();
			toDestroy.Clear();
			levelToLoad = -1;
			quit = false;
			LoadedLevel = level;
			if (SceneBuilder != null) SceneBuilder(level);
		}

		// one frame: Start, FixedUpdate, physics, Update, OnGUI, then destroys and a level load
		public static void Step()
		{
			List<Component> starting = toStart;
			toStart = new List<Component>();
			// Start is the first message a component receives in this stub. Awake is never sent,
			// although Unity calls it as the component is created.
			foreach (Component c in starting) if (!c.gameObject.destroyed) { started.Add(c); Send(c, "Start"); }
			foreach (Component c in started.ToArray()) Send(c, "FixedUpdate");
			Physics.Step();
			foreach (Component c in started.ToArray()) Send(c, "Update");
			GUI.draws.Clear();
			GUI.color = Color.white;
			// OnGUI runs once a frame in this stub; Unity may call it several times a frame, once
			// for layout and again for each event.
			foreach (Component c in started.ToArray()) Send(c, "OnGUI");
			foreach (GameObject go in toDestroy.ToArray()) Remove(go);
			toDestroy.Clear();
			Frame++;
			if (levelToLoad >= 0) Load(levelToLoad);
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Component c in go.components) Send(c, "OnDestroy");
			go.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			go.transform.SetParent(null);
			live.Remove(go);
			started.RemoveAll(c => c.gameObject == go);
		}

		static void Send(Component c, string message)
		{
			if (c.gameObject.destroyed) return;
			MethodInfo m;
			(Type, string) key = (c.GetType(), message);
			if (!messages.TryGetValue(key, out m))
				messages[key] = m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) return;
			try { m.Invoke(c, null); }
			catch (TargetInvocationException e)
			{
				// as Unity's console: the error is reported and the other scripts go on
				string text = c.GetType().Name + "." + message + ": " + e.InnerException;
				Errors.Add(text);
				Console.Error.WriteLine(text);
			}
		}
	}
}
