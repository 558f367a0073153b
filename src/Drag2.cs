using UnityEngine;

/// <summary>
/// Holds truckblast, the flag JControlledCar's checkForBlast reads.
/// </summary>
public class Drag2 : MonoBehaviour {
	public static bool truckblast;
}
