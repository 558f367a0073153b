/*
 * Shows a loading screen: the plystore object fades out over 1.5 s while timuzlogo fades in from
 * transparent after a 2 s delay. This object spins every frame, and a repeating timer cycles the
 * dots after "Loading".
 */
using UnityEngine;

public class BribeviaLoading : MonoBehaviour {
	public GameObject timuzlogo;
	public GameObject plystore;
	public TextMesh loadingTxt;
	// Use this for initialization
	void Awake () {
		
		loadingTxt.text = "Loading.";
		iTween.FadeTo (plystore, iTween.Hash ("a", 0, "time", 1.5, "delay", 0));
		iTween.FadeFrom (timuzlogo, iTween.Hash ("a", 0, "time", 2, "delay", 2));
		// First tick after 1 s, then every 0.5 s until the object is destroyed.
		InvokeRepeating ("loadingprogress", 1.0f, 0.5f);
		}
	
	// Update is called once per frame
	void Update () {
		// Turns 3 degrees per frame, so the spin speed follows the frame rate.
		transform.Rotate (Vector3.back * 3);
	}
	void loadingprogress(){
		loadingTxt.text =  loadingTxt.text + ".";
		// "Loading." is 8 characters, so the text shows one to three dots. The fourth dot makes 11
		// characters, which resets it.
		if(loadingTxt.text.Length > 10)
		{
			loadingTxt.text = "Loading.";
		}
			
	}
}
