using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh run of the game: every static back to how it loads, with its own
/// empty PlayerPrefs file. Restart() keeps that file, as a restart of the app does.
/// </summary>
public abstract class World : IDisposable
{
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected World()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		Restart();
	}

	public void Dispose()
	{
		File.Delete(prefsFile);
	}

	static World()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "prefs-first-load.txt"));
		foreach (Type type in Types())
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
	}

	static IEnumerable<Type> Types()
	{
		return Array.FindAll(typeof(MenuManager).Assembly.GetTypes(), type => !type.ContainsGenericParameters);
	}

	/// <summary>Every static of the game and its stand-ins back to its initial value.</summary>
	protected static unsafe void Restart()
	{
		foreach (Type type in Types())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		foreach (Type type in Types())
			if (type.TypeInitializer != null)
				((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())();
	}

	protected static GameObject Open(string path)
	{
		GameObject menu = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(path));
		Engine.Step();
		return menu;
	}

	/// <summary>A button press: the message to the live object of that name, then a frame.</summary>
	protected static void Press(string objectName, string method, object argument = null)
	{
		Live(objectName).SendMessage(method, argument);
		Engine.Step();
	}

	protected static GameObject Live(string name)
	{
		foreach (GameObject root in Engine.Roots)
			foreach (Transform t in root.GetComponentsInChildren<Transform>())
				if (t.gameObject.name == name)
					return t.gameObject;
		return null;
	}

	protected static List<string> Roots()
	{
		return Engine.Roots.ConvertAll(root => root.name);
	}

	protected static T Widget<T>(string name) where T : Component
	{
		return Live(name).GetComponent<T>();
	}
}
