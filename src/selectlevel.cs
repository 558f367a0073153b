using UnityEngine;

/// <summary>
/// Level selection page. Holds, for each of the ten levels, the goods loaded, the minimum to
/// deliver and the time, and the current level's values; the statics start on level 1.
/// </summary>
public class selectlevel : MonoBehaviour {
	public static int[] maxgoods = { 5, 5, 6, 6, 7, 7, 8, 8, 9, 10 };
	public static int[] mingoods = { 3, 3, 4, 4, 4, 5, 5, 6, 6, 7 };
	public static float[] kkmaxtimearr = { 120, 120, 150, 150, 180, 180, 210, 210, 240, 240 };
	public static int goodscount = maxgoods[0];
	public static float kkmaxtime = kkmaxtimearr[0];
	public static int kkcurrentlevel = 1;
	public static string kklevelname = "LEVEL1";

	// Entering the page readies level 1, whose board loads LEVEL1.
	void Awake () {
		goodscount = maxgoods[0];
		kkmaxtime = kkmaxtimearr[0];
		kkcurrentlevel = 1;
		kklevelname = "LEVEL1";
	}
}
