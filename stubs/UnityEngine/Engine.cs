// Stand-in for the Unity engine (the player loop): the scene's live objects, message calls by name,
// and the frame pump a host drives: Starts, Updates, Invokes, coroutines and stand-ins' actions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds one frame lasts, before Time.timeScale.</summary>
		public const float frameTime = 0.1f;

		static List<GameObject> roots = new List<GameObject>();
		static List<Component> pendingStart = new List<Component>();
		static List<Invocation> invokes = new List<Invocation>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<Action> queued = new List<Action>();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static float time;

		class Invocation
		{
			public MonoBehaviour owner;
			public string methodName;
			public float at;
		}

		/// <summary>The live objects at the top of the scene.</summary>
		public static List<GameObject> Roots
		{
			get { return new List<GameObject>(roots); }
		}

		/// <summary>For stand-ins: runs the action during the next frame.</summary>
		public static void Queue(Action action)
		{
			queued.Add(action);
		}

		/// <summary>The key counts as pressed down during the next frame.</summary>
		public static void PressKey(KeyCode key)
		{
			pressed.Add(key);
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
			{
				down = pressed;
				pressed = new HashSet<KeyCode>();
				foreach (Component c in pendingStart.ToArray())
				{
					if (c.destroyed)
						pendingStart.Remove(c);
					else if (c.gameObject.activeInHierarchy)
					{
						pendingStart.Remove(c);
						Call(c, "Start", null);
					}
				}
				foreach (GameObject go in LiveObjects())
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour && !c.destroyed && go.activeInHierarchy && !pendingStart.Contains(c))
							Call(c, "Update", null);
				time += frameTime * Time.timeScale;
				foreach (Invocation invocation in invokes.ToArray())
				{
					if (invocation.at > time)
						continue;
					invokes.Remove(invocation);
					if (!invocation.owner.destroyed)
						Call(invocation.owner, invocation.methodName, null);
				}
				foreach (Coroutine co in coroutines.ToArray())
					if (co.owner.destroyed || (co.resumeAt <= time && !Resume(co)))
						coroutines.Remove(co);
				List<Action> actions = queued;
				queued = new List<Action>();
				foreach (Action action in actions)
					action();
				down.Clear();
			}
		}

		internal static void Spawn(GameObject root)
		{
			roots.Add(root);
			foreach (GameObject go in Hierarchy(root))
				foreach (Component c in go.components.ToArray())
					if (!c.destroyed)
						Wake(c);
		}

		static void Wake(Component c)
		{
			if (!(c is MonoBehaviour))
				return;
			Call(c, "Awake", null);
			pendingStart.Add(c);
		}

		internal static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			GameObject target = obj as GameObject;
			if (target == null)
			{
				Component component = (Component)obj;
				component.destroyed = true;
				component.owner.components.Remove(component);
				Call(component, "OnDestroy", null);
				return;
			}
			if (target.transform.parent != null)
				target.transform.parent.children.Remove(target.transform);
			else
				roots.Remove(target);
			List<GameObject> all = Hierarchy(target);
			foreach (GameObject go in all)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			foreach (GameObject go in all)
				foreach (Component c in go.components)
					Call(c, "OnDestroy", null);
		}

		/// <summary>The object and all below it, depth first.</summary>
		internal static List<GameObject> Hierarchy(GameObject top)
		{
			List<GameObject> all = new List<GameObject> { top };
			foreach (Transform child in top.transform.children)
				all.AddRange(Hierarchy(child.gameObject));
			return all;
		}

		internal static List<GameObject> LiveObjects()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in roots.ToArray())
				all.AddRange(Hierarchy(root));
			return all;
		}

		/// <summary>
		/// Finds a message method on the type or its base types, private ones included, the most
		/// derived first. paramCount -1 takes any.
		/// </summary>
		internal static MethodInfo Method(Type type, string name, int paramCount)
		{
			string key = type.FullName + "." + name + "/" + paramCount;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; found == null && t != typeof(Component); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.Name == name && (paramCount < 0 || m.GetParameters().Length == paramCount))
					{
						found = m;
						break;
					}
			methods[key] = found;
			return found;
		}

		/// <summary>Calls the named method if the component has it; a missing argument is the default.</summary>
		internal static bool Call(Component c, string name, object value)
		{
			MethodInfo m = Method(c.GetType(), name, -1);
			if (m == null)
				return false;
			ParameterInfo[] parameters = m.GetParameters();
			object[] args = null;
			if (parameters.Length == 1)
			{
				Type type = parameters[0].ParameterType;
				if (value == null && type.IsValueType)
					value = Activator.CreateInstance(type);
				else if (value != null && !type.IsInstanceOfType(value))
					value = Convert.ChangeType(value, type);
				args = new object[] { value };
			}
			m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}

		internal static void Invoke(MonoBehaviour owner, string methodName, float delay)
		{
			invokes.Add(new Invocation { owner = owner, methodName = methodName, at = time + delay });
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			if (Resume(co))
				coroutines.Add(co);
			return co;
		}

		/// <summary>Runs the coroutine to its next yield; false once it has ended.</summary>
		static bool Resume(Coroutine co)
		{
			if (!co.routine.MoveNext())
				return false;
			WaitForSeconds wait = co.routine.Current as WaitForSeconds;
			co.resumeAt = time + (wait != null ? wait.seconds : 0);
			return true;
		}
	}
}
