using UnityEngine;

/// <summary>
/// One wheel of the car: its collider and whether it sits at the front or the back.
/// </summary>
[System.Serializable]
public class WheelData {
	public WheelCollider col;
	public JWheelType type;
}

/// <summary>
/// Base of the driven car: a gear box whose gear 0 is reverse, and a motor that turns the front
/// wheels and gives torque to the wheels wheelDrive names.
/// </summary>
public class JCar : MonoBehaviour {
	public WheelData[] wheels;
	public JWheelType wheelDrive = JWheelType.Back;
	// Gear 0 is reverse, so its ratio is negative.
	public float[] gearRatios = { -3.5f, 3.5f, 2.2f, 1.5f, 1.1f, 0.8f };
	public float idleRPM = 800;
	public float maxSteerAngle = 30;
	public int CurrentGear;

	/// <summary>
	/// The driven wheels' mean rpm through the current gear, never below idle.
	/// </summary>
	public float MotorRPM {
		get {
			float rpm = 0;
			int driven = 0;
			foreach (WheelData data in wheels) {
				if ((data.type & wheelDrive) != 0) {
					rpm += data.col.rpm;
					driven++;
				}
			}
			return Mathf.Max(idleRPM, Mathf.Abs(rpm / driven * gearRatios[CurrentGear]));
		}
	}

	protected void StartBase () {
		CurrentGear = 1;
	}

	public void ShiftUp () {
		if (CurrentGear < gearRatios.Length - 1)
			CurrentGear++;
	}

	public void ShiftDown () {
		if (CurrentGear > 0)
			CurrentGear--;
	}

	/// <summary>
	/// Front wheels turn by steer; the driven wheels get move times the gear's ratio, the others none.
	/// </summary>
	protected void HandleMotor (float steer, float move) {
		foreach (WheelData data in wheels) {
			if (data.type == JWheelType.Front)
				data.col.steerAngle = steer * maxSteerAngle;
			data.col.motorTorque = (data.type & wheelDrive) != 0 ? move * gearRatios[CurrentGear] : 0;
		}
	}

	protected void sendsndmsg () {
		Menusounds.mee.crashsndPlay();
	}
}
