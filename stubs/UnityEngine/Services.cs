// A stand-in for the Unity engine: input, screen, time, levels and the progress store, as the
// scripts in src/ call them; the host sets the input and screen and reads the level and quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Input
	{
		/// <summary>The host's touches and keys for one frame; cleared after it.</summary>
		public static List<Touch> touches = new List<Touch>();

		public static List<string> keys = new List<string>();

		public static int touchCount => Input.touches.Count;

		public static Touch GetTouch(int index) => Input.touches[index];

		public static bool GetKeyDown(string name) => Input.keys.Contains(name);
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	/// <summary>deltaTime is a frame's real time times timeScale; time adds up deltaTime.</summary>
	public static class Time
	{
		public static float deltaTime, time, realtimeSinceStartup, timeScale = 1f;
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		/// <summary>Set once the game has asked to quit, for the host.</summary>
		public static bool quit;

		internal static string next;

		/// <summary>Done at the end of the frame.</summary>
		public static void LoadLevel(string name) => Application.next = name;

		public static void Quit() => Application.quit = true;
	}

	/// <summary>
	/// Kept in a plain text file, a "key TAB value" line each, so a second start reads what the first
	/// wrote.
	/// </summary>
	public static class PlayerPrefs
	{
		private static string file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PlayerPrefs.txt");

		internal static Dictionary<string, string> values;

		/// <summary>The file; setting it reads that file next.</summary>
		public static string path
		{
			get => PlayerPrefs.file;
			set
			{
				PlayerPrefs.file = value;
				PlayerPrefs.values = null;
			}
		}

		private static Dictionary<string, string> Values
		{
			get
			{
				if (PlayerPrefs.values == null)
					PlayerPrefs.values = File.Exists(PlayerPrefs.file)
						? File.ReadLines(PlayerPrefs.file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
						: new Dictionary<string, string>();
				return PlayerPrefs.values;
			}
		}

		public static bool HasKey(string key) => PlayerPrefs.Values.ContainsKey(key);

		public static string GetString(string key) => PlayerPrefs.Values.TryGetValue(key, out string value) ? value : "";

		public static int GetInt(string key) => int.TryParse(PlayerPrefs.GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0;

		public static float GetFloat(string key) => float.TryParse(PlayerPrefs.GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : 0f;

		public static void SetInt(string key, int value) => PlayerPrefs.SetString(key, value.ToString(CultureInfo.InvariantCulture));

		public static void SetFloat(string key, float value) => PlayerPrefs.SetString(key, value.ToString("R", CultureInfo.InvariantCulture));

		public static void SetString(string key, string value)
		{
			PlayerPrefs.Values[key] = value;
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(PlayerPrefs.file));
			File.WriteAllLines(PlayerPrefs.file, PlayerPrefs.Values.Select(p => p.Key + "\t" + p.Value));
		}
	}
}
