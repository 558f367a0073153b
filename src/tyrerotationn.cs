using UnityEngine;

public class tyrerotationn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fixed step per frame, so spin speed follows frame rate.
		transform.Rotate (2, 0, 0);
	}
}
