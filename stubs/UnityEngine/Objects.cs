// Stand-in for the Unity engine: Object, GameObject, Component, MonoBehaviour and the Transform tree.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// Destroying a component removes its whole GameObject in this stub, whereas Unity's
			// Destroy of a component removes only that component.
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) EngineHost.PendingDestroy(go);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = original as GameObject;
			// Only GameObjects can be cloned in this stub; any other Object gives null, whereas
			// Unity clones materials and other assets as well.
			if (go == null) return null;
			GameObject clone = go.Clone(null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			EngineHost.Register(clone);
			return clone;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool live, destroyed;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Light light { get { return GetComponent<Light>(); } }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}

		public Component AddComponent(string className) { return AddComponent(EngineHost.FindType(className)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (live) EngineHost.Awake(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineHost.Live()) if (go.name == name) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in EngineHost.Live()) if (go.tag == tag) found.Add(go);
			return found.ToArray();
		}

		// Clones this object and its children: each component is constructed anew now, then its public fields are copied
		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.layer = layer;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = copy;
				n.CopyFrom(c);
				copy.components.Add(n);
			}
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Light light { get { return gameObject.light; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		// what Instantiate carries over from the original: the public fields, as Unity copies serialised fields
		internal virtual void CopyFrom(Component original)
		{
			// References are copied as they are, so a field pointing into the original hierarchy
			// still points there after cloning; Unity remaps such references to the clone.
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				f.SetValue(this, f.GetValue(original));
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		Transform up;
		public Transform parent { get { return up; } }
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal void SetParent(Transform p)
		{
			// The local position is kept, so the world position moves with the new parent. Unity's
			// SetParent, by default, keeps the world position instead.
			if (up != null) up.children.Remove(this);
			up = p;
			if (p != null) p.children.Add(this);
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 lossyScale
		{
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}

		// moves along the object's own axes
		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

		// walks a relative path of child names, "a/b/c"
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children) if (c.gameObject.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
	}
}
