using UnityEngine;

public class windrotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fixed step per frame about the local Z axis.
		transform.Rotate(0, 0, 2);
	}
}
