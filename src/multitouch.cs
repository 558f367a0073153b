using UnityEngine;

/// <summary>
/// The on-screen pedals. Sits on the control group; accelG and deAccelG are true while a touch is
/// held on the accelerator and the brake.
/// </summary>
public class multitouch : MonoBehaviour {
	public GUITexture accelerator;
	public GUITexture brake;
	public static GameObject controls;
	public static bool accelG;
	public static bool deAccelG;

	void Awake () {
		controls = gameObject;
	}

	void Update () {
		accelG = false;
		deAccelG = false;
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				continue;
			if (accelerator.HitTest(touch.position))
				accelG = true;
			if (brake.HitTest(touch.position))
				deAccelG = true;
		}
	}

	// Hidden pedals can't be held.
	void OnDisable () {
		accelG = false;
		deAccelG = false;
	}
}
