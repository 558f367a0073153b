/*
 * Drags this object with the mouse at its starting camera depth, and records in the shared static
 * ishit whether it last touched the truck or base (true) or the platform (false).
 */
using UnityEngine;

public class Drag : MonoBehaviour {
	private Vector3 point;
	private Vector3 offsetval;
	private GameObject obj;
	public static bool ishit = true;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void OnMouseDown()

	{
		point = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// The offset keeps the grabbed point under the cursor instead of snapping the object's
		// centre to it.
		offsetval = gameObject.transform.position -Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,point.z));

	}

	void OnMouseDrag()
	{
		Vector3 cursorpoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,point.z);
		Vector3 cursorpointinworldcordinates = Camera.main.ScreenToWorldPoint(cursorpoint);
		gameObject.transform.position = cursorpointinworldcordinates + offsetval;

	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "truck" || col.gameObject.name =="base") {
			ishit = true;
		}
		if (col.gameObject.name == "platform") {
			
			ishit = false;
		}
	}
}
