// The example host: does the engine's part for the game. It loads the start scene, then reads
// commands from standard input, one a line, runs the frames they need and prints the scene after
// each. The game's own log lines are printed as they come.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host
{
	static float? wheelRpm;
	static readonly List<UnityEngine.Touch> held = new List<UnityEngine.Touch>();

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			Run(line);
			Console.WriteLine("scene: " + Application.loadedLevelName);
		}
	}

	/// <summary>A fresh run: saved prefs and time start anew, the scene is loaded and runs its first frame (its Starts).</summary>
	public static void Start(string scene)
	{
		Scenes.Register();
		EngineHost.Reset();
		wheelRpm = null;
		held.Clear();
		EngineHost.LoadScene(scene);
		Frame();
	}

	/// <summary>Runs one command.</summary>
	public static void Run(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Trim().Substring(w[0].Length).Trim();
		try
		{
			switch (w[0])
			{
				case "tap": Tap(Active(w[1])); break;
				case "click":
					EngineHost.SetMouse(new Vector3(Num(w[1]), Num(w[2]), 0), true, true);
					Frame();
					break;
				case "touch": Touch(new Vector2(Num(w[1]), Num(w[2])), new Vector2(Num(w[1]), Num(w[2])), Num(w[3])); break;
				case "swipe": Touch(new Vector2(Num(w[1]), Num(w[2])), new Vector2(Num(w[3]), Num(w[4])), 0.3f); break;
				case "hold":
					held.Add(new UnityEngine.Touch { fingerId = 2 + held.Count, position = new Vector2(Num(w[1]), Num(w[2])), phase = TouchPhase.Began });
					Frame();
					break;
				case "lift": Lift(); break;
				case "drag": Drag(Active(w[1]), new Vector3(Num(w[2]), Num(w[3]), 0)); break;
				case "key":
					EngineHost.SetKeyDown(rest);
					Frame();
					break;
				case "hit": Hit(Active(w[1]), Active(w.Length > 2 ? rest.Substring(w[1].Length).Trim() : "sidecoliders")); break;
				case "rpm": wheelRpm = Num(w[1]); break;
				case "wait":
					for (int i = 0; i < Frames(Num(w[1])); i++) Frame();
					break;
				case "show": Show(rest); break;
				case "prefs":
					foreach (var pref in EngineHost.Prefs) Console.WriteLine(pref.Key + " = " + pref.Value);
					Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "volume {0}, time scale {1}", AudioListener.volume, Time.timeScale));
					break;
				default: Console.WriteLine("unknown command: " + w[0]); break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			Console.WriteLine("can't do: " + line + " (" + e.Message + ")");
		}
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static int Frames(float seconds) { return Math.Max(1, (int)Math.Round(seconds / EngineHost.FrameStep)); }

	static GameObject Active(string name)
	{
		GameObject go = GameObject.Find(name);
		if (!go) throw new ArgumentException("no active object " + name);
		return go;
	}

	/// <summary>One frame, with the wheels reporting the rpm set last and the held fingers beside this frame's own.</summary>
	public static void Frame()
	{
		if (wheelRpm.HasValue)
			foreach (GameObject go in EngineHost.Objects)
				if (go.GetComponent<WheelCollider>() != null) go.GetComponent<WheelCollider>().rpm = wheelRpm.Value;
		if (held.Count > 0)
		{
			List<UnityEngine.Touch> touches = new List<UnityEngine.Touch>(Input.touches);
			touches.AddRange(held);
			EngineHost.SetTouches(touches.ToArray());
		}
		EngineHost.Frame();
		HeldPhase(TouchPhase.Stationary);
	}

	static void HeldPhase(TouchPhase phase)
	{
		for (int i = 0; i < held.Count; i++)
		{
			UnityEngine.Touch touch = held[i];
			touch.phase = phase;
			held[i] = touch;
		}
	}

	/// <summary>Every held finger is lifted: one frame reports them ended.</summary>
	static void Lift()
	{
		HeldPhase(TouchPhase.Ended);
		Frame();
		held.Clear();
	}

	/// <summary>Where the object stands on the screen: a GUITexture's rect centre, else through the main camera.</summary>
	static Vector3 ScreenPoint(GameObject go)
	{
		if (go.guiTexture) return go.guiTexture.GetScreenRect().center;
		return Camera.main ? Camera.main.WorldToScreenPoint(go.transform.position) : Vector3.zero;
	}

	static void Tap(GameObject go)
	{
		EngineHost.SetMouse(ScreenPoint(go), false, false);
		go.SendMessage("OnMouseDown");
		go.SendMessage("OnMouseUp");
		Frame();
	}

	static void Drag(GameObject go, Vector3 to)
	{
		Vector3 from = ScreenPoint(go);
		EngineHost.SetMouse(from, true, true);
		go.SendMessage("OnMouseDown");
		Frame();
		for (int i = 1; i <= 4; i++)
		{
			EngineHost.SetMouse(Vector3.Lerp(from, to, i / 4f), false, true);
			go.SendMessage("OnMouseDrag");
			Frame();
		}
		go.SendMessage("OnMouseUp");
		Frame();
	}

	/// <summary>A finger from one point to the other over the time given, then lifted.</summary>
	static void Touch(Vector2 from, Vector2 to, float seconds)
	{
		int frames = Math.Max(2, Frames(seconds));
		for (int i = 0; i < frames; i++)
		{
			TouchPhase phase = i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : from.x == to.x && from.y == to.y ? TouchPhase.Stationary : TouchPhase.Moved;
			Vector3 at = Vector3.Lerp(from, to, i / (float)(frames - 1));
			EngineHost.SetTouches(new UnityEngine.Touch { fingerId = 1, position = at, phase = phase });
			Frame();
		}
	}

	/// <summary>
	/// The two touch as the physics would report it: a trigger on either side gives OnTriggerEnter
	/// then OnTriggerStay, else OnCollisionEnter; each side is told of the other, and so is the
	/// object that holds a side's Rigidbody.
	/// </summary>
	static void Hit(GameObject a, GameObject b)
	{
		Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
		if (ca == null || cb == null) throw new ArgumentException("both need a collider");
		if (ca.isTrigger || cb.isTrigger)
		{
			Tell(a, "OnTriggerEnter", cb);
			Tell(b, "OnTriggerEnter", ca);
			Tell(a, "OnTriggerStay", cb);
			Tell(b, "OnTriggerStay", ca);
		}
		else
		{
			Tell(a, "OnCollisionEnter", new Collision(cb));
			Tell(b, "OnCollisionEnter", new Collision(ca));
		}
		Frame();
	}

	static void Tell(GameObject side, string message, object other)
	{
		if (!side) return;
		side.SendMessage(message, other);
		Transform body = side.transform;
		while (body != null && body.GetComponent<Rigidbody>() == null) body = body.parent;
		if (body != null && body.gameObject != side) body.gameObject.SendMessage(message, other);
	}

	static void Show(string name)
	{
		GameObject go = EngineHost.FindAny(name);
		if (go == null) { Console.WriteLine("no object " + name); return; }
		string s = name + ": active " + go.activeInHierarchy + ", position " + go.transform.position + ", scale " + go.transform.localScale + ", rotation " + go.transform.eulerAngles;
		TextMesh text = go.GetComponent<TextMesh>();
		if (text != null) s += ", text \"" + text.text + "\"";
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		if (sprite != null) s += ", sprite " + sprite.sprite;
		if (go.guiTexture) s += ", pixelInset " + go.guiTexture.pixelInset + ", alpha " + go.guiTexture.color.a.ToString("0.00", CultureInfo.InvariantCulture);
		else if (go.renderer) s += ", alpha " + go.renderer.material.color.a.ToString("0.00", CultureInfo.InvariantCulture);
		if (go.renderer) s += ", texture offset " + go.renderer.material.mainTextureOffset;
		WheelCollider wheel = go.GetComponent<WheelCollider>();
		if (wheel != null) s += string.Format(CultureInfo.InvariantCulture, ", motor torque {0:0.0}, brake torque {1:0.0}, steer angle {2:0.0}", wheel.motorTorque, wheel.brakeTorque, wheel.steerAngle);
		JControlledCar car = go.GetComponent<JControlledCar>();
		if (car != null) s += ", gear " + car.CurrentGear;
		Console.WriteLine(s);
	}
}
