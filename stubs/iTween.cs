// Stand-in for iTween, the tween library the screens animate with: own code written from the
// game's calls. Each call tweens the target linearly after "delay" over "time" seconds, then sends
// "oncomplete" to "oncompletetarget" (else the target); keys are read without regard to case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutSine }

	string kind;
	Hashtable args;
	float delay, time, elapsed;
	bool begun;
	Vector3 from, to;
	float fromValue, toValue;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[(string)args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	/// <summary>Rotation in degrees.</summary>
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	/// <summary>Alpha ("alpha" or "a") of the renderer's materials, or of the GUITexture.</summary>
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, "fadefrom", args); }
	/// <summary>A value from "from" to "to", sent to "onupdate" each step.</summary>
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number("delay", 0, args);
		tween.time = Number("time", 1, args);
		if (kind == "fadefrom")
		{
			tween.toValue = tween.Alpha();
			tween.SetAlpha(Number("alpha", Number("a", 0, args), args));
		}
		if (tween.delay <= 0 && tween.time <= 0) tween.Advance(0);
	}

	static float Number(string key, float otherwise, Hashtable args)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update() { Advance(Time.deltaTime); }

	void Advance(float step)
	{
		elapsed += step;
		if (elapsed < delay) return;
		if (!begun) Begin();
		float t = time <= 0 ? 1 : Mathf.Clamp((elapsed - delay) / time, 0, 1);
		switch (kind)
		{
			case "move": transform.position = Vector3.Lerp(from, to, t); break;
			case "scale": transform.localScale = Vector3.Lerp(from, to, t); break;
			case "rotate": transform.eulerAngles = Vector3.Lerp(from, to, t); break;
			case "value": Target("onupdatetarget").SendMessage((string)args["onupdate"], fromValue + (toValue - fromValue) * t); break;
			default: SetAlpha(fromValue + (toValue - fromValue) * t); break;
		}
		if (t < 1) return;
		if (args.ContainsKey("oncomplete")) Target("oncompletetarget").SendMessage((string)args["oncomplete"]);
		Destroy(this);
	}

	/// <summary>
	/// Start values are taken when the delay has run out (FadeFrom's alpha is set at once, and it
	/// fades back to the alpha the target had); axes not given keep their value.
	/// </summary>
	void Begin()
	{
		begun = true;
		from = kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.eulerAngles;
		to = new Vector3(Number("x", from.x, args), Number("y", from.y, args), Number("z", from.z, args));
		float alpha = Number("alpha", Number("a", 0, args), args);
		fromValue = kind == "value" ? Number("from", 0, args) : kind == "fadefrom" ? alpha : Alpha();
		toValue = kind == "value" ? Number("to", 0, args) : kind == "fadefrom" ? toValue : alpha;
	}

	GameObject Target(string key) { return args[key] as GameObject ?? gameObject; }

	float Alpha()
	{
		if (renderer) return renderer.material.color.a;
		return guiTexture ? guiTexture.color.a : 1;
	}

	void SetAlpha(float a)
	{
		if (renderer)
			foreach (Material m in renderer.materials) m.color = new Color(m.color.r, m.color.g, m.color.b, a);
		else if (guiTexture)
			guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, a);
	}
}
