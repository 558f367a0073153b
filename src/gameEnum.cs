/// <summary>
/// PlayerPrefs keys; the truck flags hold the string "true" once unlocked.
/// </summary>
public static class gameEnum {
	public const string Truck2UnLocked = "Truck2UnLocked";
	public const string Truck3UnLocked = "Truck3UnLocked";
	public const string Truck4UnLocked = "Truck4UnLocked";
	public const string Truck5UnLocked = "Truck5UnLocked";
	public const string Truck6UnLocked = "Truck6UnLocked";
	public const string Truck7UnLocked = "Truck7UnLocked";
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string Score = "Score";
}
