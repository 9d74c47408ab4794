// Stand-in for the Unity engine, not the engine: time, input, screen, application, GUI, preferences,
// resources and the device calls that the scripts make. What a call does on a phone is recorded in
// Host for the host to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape }
	public enum WrapMode { Default, Once, Loop, ClampForever }
	public enum ScreenOrientation { Unknown, Portrait, LandscapeLeft, LandscapeRight }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum iPhoneKeyboardType { Default }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Touch(TouchPhase phase, Vector2 position) { this.phase = phase; this.position = position; }
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 1/60 s every frame, while Unity measures each frame.
		/// </summary>
		public static float deltaTime = 1f / 60;
		public static float time;
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		static string[] levels;
		/// <summary>
		/// Level indexes come from the non-empty lines of levels.txt beside the program, read once,
		/// while Unity takes them from the build settings.
		/// </summary>
		internal static string[] Levels => levels ??= File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "levels.txt")).Where(l => l.Length > 0).ToArray();
		public static string loadedLevelName = "";
		public static int loadedLevel = -1;
		public static int targetFrameRate;
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void LoadLevel(int index) { Host.pendingLevel = Levels[index]; }
		public static void OpenURL(string url) => Host.OpenedUrls.Add(url);
		public static void Quit() { Host.Quitted = true; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Handheld
	{
		public static void Vibrate() { Host.Vibrations++; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Only ints, kept in memory for this run, while Unity also stores floats and strings and
		/// saves them to disk.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static void DeleteAll() => ints.Clear();
	}

	public static class Resources
	{
		/// <summary>A texture named after a file of Resources/ beside the program, else null.</summary>
		public static Object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			bool found = Directory.Exists(dir) && Directory.EnumerateFiles(dir).Any(f => Path.GetFileNameWithoutExtension(f) == path);
			return found ? new Texture { name = path } : null;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		/// <summary>True when the host clicks inside the rect in this frame.</summary>
		public static bool Button(Rect position, string text) => Host.click is Vector2 p && position.Contains(p);
		public static void Label(Rect position, string text) => Host.Labels.Add(text);
	}

	public class iPhoneKeyboard
	{
		public string text;
		public static iPhoneKeyboard Open(string text) => Host.Keyboard = new iPhoneKeyboard { text = text };
		public static iPhoneKeyboard Open(string text, iPhoneKeyboardType type, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder) => Open(text);
	}
}
