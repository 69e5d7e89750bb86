// The start: does the engine's part and no more. Loads scene "Menu", runs frames, and reads typed
// lines from standard input, each followed by a few frames and the list of live root objects:
//   <object name> <method> [argument]   a button press (SendMessage) on a live object
//   open <prefab path>                  Instantiate(Resources.Load(path))
//   scene <name>                        Application.LoadLevel
//   key Escape                          press the back key
//   set <Class>.<field> <value>         a static field, or the field of the live component of that class
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

class Program
{
	const int framesPerLine = 10;

	static void Main()
	{
		Application.LoadLevel("Menu");
		Engine.Step(framesPerLine);
		ListRoots();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length < 2)
				continue;
			try
			{
				Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
			Engine.Step(framesPerLine);
			ListRoots();
		}
	}

	static void Run(string[] words)
	{
		string rest = words.Length > 2 ? words[1] + " " + words[2] : words[1];
		switch (words[0])
		{
		case "open":
			UnityEngine.Object.Instantiate(Resources.Load(rest));
			return;
		case "scene":
			Application.LoadLevel(rest);
			return;
		case "key":
			Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest));
			return;
		case "set":
			Set(words[1], words.Length > 2 ? words[2] : string.Empty);
			return;
		}
		GameObject target = Find(words[0]);
		if (target == null)
			throw new Exception("no live object " + words[0]);
		target.SendMessage(words[1], words.Length > 2 ? Argument(words[2]) : null);
	}

	static object Argument(string text)
	{
		int number;
		if (int.TryParse(text, out number))
			return number;
		GameObject named = Find(text);
		return named != null ? (object)named : text;
	}

	static void Set(string path, string text)
	{
		int dot = path.LastIndexOf('.');
		Type type = typeof(MenuManager).Assembly.GetType(path.Substring(0, dot), true);
		FieldInfo field = type.GetField(path.Substring(dot + 1), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
		object value = field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text) : Convert.ChangeType(text, field.FieldType);
		object owner = null;
		if (!field.IsStatic)
			foreach (GameObject root in Engine.Roots)
				foreach (Component c in root.GetComponentsInChildren<Component>())
					if (owner == null && type.IsInstanceOfType(c))
						owner = c;
		field.SetValue(owner, value);
		Console.WriteLine(path + " = " + value);
	}

	static GameObject Find(string name)
	{
		foreach (GameObject go in All())
			if (go.name == name)
				return go;
		return null;
	}

	static List<GameObject> All()
	{
		List<GameObject> all = new List<GameObject>();
		foreach (GameObject root in Engine.Roots)
			foreach (Transform t in root.GetComponentsInChildren<Transform>())
				all.Add(t.gameObject);
		return all;
	}

	static void ListRoots()
	{
		List<string> names = new List<string>();
		foreach (GameObject root in Engine.Roots)
			names.Add(root.name);
		Console.WriteLine("live: " + string.Join(", ", names));
	}
}
