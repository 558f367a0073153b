using UnityEngine;

public class tyrerotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Fixed step per frame, so spin speed follows frame rate.
		transform.Rotate (-4, 0, 0);
	}
}
