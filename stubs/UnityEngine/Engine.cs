// Stand-in for the Unity engine, not Unity itself: the engine's static services that the game's
// scripts call, done plainly. Input comes from Host; what the scripts ask for is recorded in Host.asked.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Immediate-mode GUI: rects are in GUI.matrix space, and each call is recorded for the frame.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		public static void DrawTexture(Rect position, Texture image)
		{
			Host.Draw("texture", image == null ? null : image.name, position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.Draw("label", "\"" + text + "\"", position);
		}

		/// <summary>True in the frame of a tap whose point, taken back through GUI.matrix, lies in the rect.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Draw("button", style.name, position);
			return Host.tap.HasValue && position.Contains(matrix.InversePoint(Host.tap.Value));
		}
	}

	public static class Application
	{
		static string pending;

		public static int loadedLevel { get; private set; } = -1;
		public static string loadedLevelName { get; private set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Host.asked.Add("load " + name);
			pending = name;
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(Host.SceneName(index));
		}

		public static void Quit()
		{
			Host.asked.Add("quit");
			Host.quit = true;
		}

		public static void OpenURL(string url)
		{
			Host.asked.Add("url " + url);
		}

		internal static string TakePending()
		{
			string name = pending;
			pending = null;
			return name;
		}

		internal static void Loaded(int index, string name)
		{
			loadedLevel = index;
			loadedLevelName = name;
		}
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keys.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Host.tap.HasValue;
		}
	}

	/// <summary>time and deltaTime are scaled by timeScale, as in Unity.</summary>
	public static class Time
	{
		internal static double clock;

		public static float time { get { return (float)clock; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random();

		/// <summary>From min up to, and not including, max.</summary>
		public static int Range(int min, int max)
		{
			return min < max ? numbers.Next(min, max) : min;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		DontShow = -1
	}

	/// <summary>The phone's activity indicator; there is none here, so these do nothing.</summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator()
		{
		}
	}

	/// <summary>Holds a coroutine for that many seconds of scaled time.</summary>
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
