// stand-in for the Unity engine: application, player prefs, time, screen and input
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor, WindowsPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		//from the setting UNITY_PLATFORM, Android when unset
		public static RuntimePlatform platform { get; set; } =
			(RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), Environment.GetEnvironmentVariable("UNITY_PLATFORM") ?? "Android");

		public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor; } }

		public static string persistentDataPath { get; set; } =
			Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "PuppetTheatre");

		//the level goes at the end of the frame
		public static void LoadLevel(string name)
		{
			Host.nextLevel = name;
		}
	}

	//kept in memory for the process
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts 0.02 seconds here, unlike Unity, where deltaTime is the measured time
		/// of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get; internal set; }
	}

	//fixed, set by the host
	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	//the host sets all of it
	public static class Input
	{
		internal static bool held, pressed, released;
		internal static List<Touch> touches = new List<Touch>();

		public static Vector3 mousePosition { get; internal set; }

		/// <summary>
		/// Only button 0 is ever held, pressed or released here, while Unity also reports buttons 1
		/// and 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && released; }

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}
}
