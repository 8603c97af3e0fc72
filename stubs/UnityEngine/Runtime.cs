// Stand-in for Unity's runtime services: Time, Application, Screen, Handheld, PlayerPrefs (kept in
// memory), Resources (the assets the host added), Debug (to standard output) and GUI buttons.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>
		/// This stand-in plays the editor's part.
		/// </summary>
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.WindowsEditor; }
		}

		/// <summary>
		/// Loads the scene at the end of the current frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }

		public static int height
		{
			get { return 600; }
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Debug.Log("Handheld: vibrated");
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object asset;
			return Engine.assets.TryGetValue(path, out asset) ? asset : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message == null ? "Null" : message.ToString());
		}
	}

	public static class GUI
	{
		/// <summary>
		/// True on the frame a left click lands inside position; GUI y runs down from the top.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			return Input.GetMouseButtonDown(0) && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}
	}
}
