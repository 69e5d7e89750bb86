// Stand-in for the Unity engine (runtime services): time, logging, levels, URLs, saved settings,
// resources, randomness, input and sound volume, as far as the scripts call them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.down.Contains(key);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * generator.Next(16777217) / 16777216f;
		}

		/// <summary>The maximum excluded.</summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Application
	{
		public static string loadedLevelName = string.Empty;
		/// <summary>The last URL opened; there is no browser here.</summary>
		public static string openedURL;

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
			openedURL = url;
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, then builds the scene.</summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject root in Engine.Roots)
				if (!root.keep)
					Object.Destroy(root);
			loadedLevelName = name;
			Prefabs.BuildScene(name);
		}
	}

	public static class Resources
	{
		/// <summary>The prefab for the path, else a blank placeholder named after its last part.</summary>
		public static Object Load(string path)
		{
			return Prefabs.Find(path) ?? new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		}
	}

	/// <summary>
	/// Saved settings, kept as lines of key and value in the file that PLAYERPREFS_FILE names
	/// (playerprefs.txt in the working folder by default), written on every change.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, string>();
				if (File.Exists(FilePath()))
					foreach (string line in File.ReadAllLines(FilePath()))
					{
						int tab = line.IndexOf('\t');
						values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
			}
			return values;
		}

		static string FilePath()
		{
			return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
		}

		static void Set(string key, string value)
		{
			Values()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(FilePath(), lines);
		}

		public static bool HasKey(string key)
		{
			return Values().ContainsKey(key);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			int number;
			return Values().TryGetValue(key, out value) && int.TryParse(value, out number) ? number : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString());
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return Values().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}
}

namespace UnityEngine.UI
{
}
