// Stand-in for the Unity engine (UnityEngine): time, screen, scene loading, saved prefs, sound
// volume, logging, resources, input and the immediate-mode GUI, as far as the game's scripts call
// them. Not Unity's code; the host sets the input and nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the start of the next frame.</summary>
		public static void LoadLevel(string name) { EngineHost.pendingLevel = name; }

		/// <summary>Every level is local, so it is always fully streamed.</summary>
		public static float GetStreamProgressForLevel(string levelName) { return 1; }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object>();

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int i ? i : 0; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Resources
	{
		/// <summary>No art ships here: a blank texture named by its path.</summary>
		public static Object Load(string path) { return new Texture2D { name = path }; }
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
		public static Vector3 mousePosition { get; internal set; }
		internal static bool mouseDown, mouseHeld;
		internal static readonly HashSet<string> keysDown = new HashSet<string>();
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static bool multiTouchEnabled { get; set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void Clear()
		{
			mouseDown = mouseHeld = false;
			keysDown.Clear();
			touches = new Touch[0];
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset(0, 0, 0, 0);
	}

	/// <summary>Nothing is drawn; a button answers this frame's click.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix;

		/// <summary>True when this frame's click lies in the rect; GUI y runs down from the top, mouse y up from the bottom.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Input.mouseDown && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, "", style); }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}
}
