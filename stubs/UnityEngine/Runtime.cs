// Stand-in for the Unity engine's services, with only the members that src/ calls: the screen, a
// frame clock, input, logging, PlayerPrefs kept in memory, Resources, scene loading and GUI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	// Only frames advance these clocks, so a run repeats exactly.
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static bool held, wasHeld;
		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static bool GetMouseButtonDown(int button) => button == 0 && held && !wasHeld;
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonUp(int button) => button == 0 && !held && wasHeld;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message, Object context) => Console.WriteLine("Warning: " + message);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static bool HasKey(string key) => ints.ContainsKey(key);
	}

	public static class Resources
	{
		// A texture named after the file under Resources beside the built assemblies, else null.
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string name = Path.GetFileName(path);
			return Directory.Exists(folder) && Directory.EnumerateFiles(folder, name + ".*").Any() ? new Texture2D { name = name } : null;
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Host.requestedLevel = name;
			Console.WriteLine("Engine stand-in: scene \"" + name + "\" asked for; this project holds no other scene");
		}
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text) => false;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
