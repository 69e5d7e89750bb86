// Stand-in for the Unity engine (objects and components): only what the scripts call, plus what
// the frame pump in Engine.cs needs. Unity itself is the host that loads these scripts.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Clones a prefab from Resources: its builder makes a fresh hierarchy (a blank object when
		/// it has none), named "name(Clone)", whose components wake at once.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject prefab = (GameObject)original;
			GameObject clone = prefab.build != null ? prefab.build() : new GameObject(prefab.name);
			clone.name = prefab.name + "(Clone)";
			Engine.Spawn(clone);
			return clone;
		}

		public static void Destroy(Object obj)
		{
			// Destroys at once and calls OnDestroy right away, while Unity waits until the end of
			// the current frame to destroy.
			Engine.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keep = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal System.Func<GameObject> build;
		internal bool keep;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			components.Add(transform);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Only sets the flag, while Unity also sends OnEnable or OnDisable.
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// The new component gets no Awake and is never queued for Start, while Unity wakes it
			// at once.
			T component = new T();
			component.owner = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return (T)c;
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : null;
		}

		/// <summary>
		/// Depth first: this object's components, then each child's in order.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			// Inactive objects are included here, while Unity skips them by default.
			foreach (GameObject go in Engine.Hierarchy(this))
				foreach (Component c in go.components)
					if (c is T && !c.destroyed)
						found.Add((T)c);
			return found.ToArray();
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		/// <summary>
		/// Calls the named method on every component of this object that has it, private ones too.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (!c.destroyed && Engine.Call(c, methodName, value))
					received = true;
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.LiveObjects())
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// Setting this field leaves the parent's children list unchanged, while Unity's parent
		/// setter updates both sides.
		/// </summary>
		public Transform parent;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localPosition;

		public Transform root
		{
			get { return parent == null ? this : parent.root; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		internal void Add(GameObject child)
		{
			child.transform.parent = this;
			children.Add(child.transform);
		}
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, time);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName, 0).Invoke(this, null));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal float resumeAt;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
