// Stand-in for the Unity engine (UnityEngine): the one class that is not Unity's API. It does the
// engine's part for a host program: it loads the scenes the host builds, runs frames (messages,
// invokes, coroutines, scene change) and takes the host's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>One frame's step in seconds, before Time.timeScale.</summary>
		public const float FrameStep = 0.05f;

		/// <summary>The host's scene builders; names are matched without regard to case.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Every exception a message threw, in order; each is logged too.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static bool building;
		internal static string pendingLevel;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due, repeat;
		}

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.prefs; } }

		/// <summary>Every object of the scene named so, active or not.</summary>
		public static GameObject FindAny(string name)
		{
			return objects.Find(go => go.name == name);
		}

		/// <summary>Back to a fresh start: no scene, default time, input, screen, volume and no saved prefs.</summary>
		public static void Reset()
		{
			Unload();
			Application.loadedLevelName = null;
			pendingLevel = null;
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Screen.width = 1280;
			Screen.height = 720;
			PlayerPrefs.prefs.Clear();
			Errors.Clear();
			Input.Clear();
		}

		/// <summary>Unloads the scene and builds the named one now; its active objects get Awake in the order made.</summary>
		public static void LoadScene(string name)
		{
			string key = null;
			foreach (string k in Scenes.Keys) if (string.Equals(k, name, StringComparison.OrdinalIgnoreCase)) key = k;
			if (key == null)
			{
				Debug.Log("Level '" + name + "' couldn't be loaded");
				return;
			}
			Unload();
			Application.loadedLevelName = key;
			building = true;
			try { Scenes[key](); }
			finally { building = false; }
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy) AwakeTree(go);
		}

		static void Unload()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy && go.transform.parent == null) DisableTree(go);
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear();
			invokes.Clear();
		}

		/// <summary>The mouse at a screen pixel (y up from the bottom) for the next frame, with its button pressed this frame or held.</summary>
		public static void SetMouse(Vector3 position, bool down, bool held)
		{
			Input.mousePosition = position;
			Input.mouseDown = down;
			Input.mouseHeld = held || down;
		}

		public static void SetKeyDown(string key) { Input.keysDown.Add(key); }

		public static void SetTouches(params Touch[] touches) { Input.touches = touches; }

		/// <summary>Runs one frame: a pending scene change, Start, FixedUpdate, Update, invokes and coroutines, OnGUI; then the frame's input is cleared.</summary>
		public static void Frame()
		{
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadScene(level);
			}
			Time.deltaTime = FrameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.awoken) live.Add(mb);
			foreach (MonoBehaviour mb in live)
				if (!mb.startCalled && Runs(mb)) { mb.startCalled = true; Call(mb, "Start", null); }
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour mb in live)
					if (mb.startCalled && Runs(mb)) Call(mb, message, null);
			foreach (Pending p in invokes.ToArray())
			{
				if (p.owner.destroyed || p.owner.gameObject.destroyed) { invokes.Remove(p); continue; }
				if (!Runs(p.owner) || Time.time < p.due) continue;
				if (p.routine != null) { if (!Step(p)) invokes.Remove(p); continue; }
				if (p.repeat > 0) p.due += p.repeat; else invokes.Remove(p);
				Call(p.owner, p.method, null);
			}
			foreach (MonoBehaviour mb in live)
				if (mb.startCalled && Runs(mb)) Call(mb, "OnGUI", null);
			Input.Clear();
		}

		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.gameObject.activeInHierarchy; }

		/// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
		internal static bool Step(Pending p)
		{
			try
			{
				if (!p.routine.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Log(e);
				return false;
			}
			WaitForSeconds wait = p.routine.Current as WaitForSeconds;
			p.due = Time.time + (wait != null ? wait.seconds : 0.0001f);
			return true;
		}

		internal static void AwakeTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.awoken && go.activeInHierarchy) Awake(mb);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeInHierarchy) AwakeTree(child.gameObject);
		}

		internal static void Awake(MonoBehaviour mb)
		{
			mb.awoken = true;
			Call(mb, "Awake", null);
		}

		internal static void DisableTree(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.active) DisableTree(child.gameObject);
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDisable", null);
		}

		internal static void DestroyObject(GameObject go)
		{
			if (go.destroyed) return;
			if (go.activeInHierarchy) DisableTree(go);
			foreach (Transform child in go.transform.children.ToArray()) DestroyObject(child.gameObject);
			go.destroyed = true;
			objects.Remove(go);
		}

		/// <summary>Calls a message by name, private ones too; an exception it throws is logged and the frame goes on.</summary>
		internal static void Call(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Method(mb.GetType(), name);
			if (m == null) return;
			try
			{
				m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException);
			}
		}

		static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			methods[key] = found;
			return found;
		}

		static void Log(Exception e)
		{
			Errors.Add(e);
			Debug.Log(e.GetType().Name + ": " + e.Message);
		}
	}
}
