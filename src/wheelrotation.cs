using UnityEngine;

public class wheelrotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by deltaTime: 200 degrees per second regardless of frame rate.
		transform.Rotate(200 * Time.deltaTime, 0, 0);
	}
}
