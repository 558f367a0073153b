using UnityEngine;

/// <summary>
/// The game's sounds, one AudioSource each; mee is the one in the current scene.
/// </summary>
public class Menusounds : MonoBehaviour {
	public AudioSource bgsound, goodsfallsnd, crashsnd, lvlfailsnd, btnsnd, titlesnd;
	public static Menusounds mee;

	void Awake () {
		mee = this;
	}

	public void playbgPlay () { bgsound.Play(); }
	public void playbgStop () { bgsound.Stop(); }
	public void goodsfallsndPlay () { goodsfallsnd.Play(); }
	public void crashsndPlay () { crashsnd.Play(); }
	public void lvlfailsndPlay () { lvlfailsnd.Play(); }
	public void btnsndplay () { btnsnd.Play(); }
	public void titlesndplay () { titlesnd.Play(); }
}
