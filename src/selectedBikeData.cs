using UnityEngine;

/// <summary>
/// Sits on each truck of the TruckSelection row (truck1..truck7). Tapping an unlocked truck picks
/// it and loads the Loading scene; truck1 is always unlocked.
/// </summary>
public class selectedBikeData : MonoBehaviour {
	public static string selectedbike = "truck1";
	static string[] unlockKeys = { gameEnum.Truck2UnLocked, gameEnum.Truck3UnLocked, gameEnum.Truck4UnLocked,
		gameEnum.Truck5UnLocked, gameEnum.Truck6UnLocked, gameEnum.Truck7UnLocked };

	void OnMouseDown () {
		int truck = int.Parse(gameObject.name.Substring(5));
		if (truck == 1 || PlayerPrefs.GetString(unlockKeys[truck - 2]) == "true") {
			selectedbike = gameObject.name;
			Application.LoadLevel("Loading");
		}
	}
}
