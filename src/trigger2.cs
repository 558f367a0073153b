using UnityEngine;

public class trigger2 : MonoBehaviour {

	public GameObject final_path1;
	public GameObject final_path2;
	
	/// <summary>
	/// Start positions are captured once so a segment can be moved back when the trigger is hit.
	/// </summary>
	private Vector3 obj1OldPos;
	private Vector3 obj2OldPos;
	
	void Start () {
		obj1OldPos=final_path1.transform.position;
		obj2OldPos=final_path2.transform.position;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 void OnTriggerEnter(Collider col) 
	{
		
		// Matching is by object name, so renaming the segments stops the loop.
		if (col.gameObject.name == "final_path1") 
		{
			final_path1.transform.position =obj1OldPos;
		}
		if (col.gameObject.name == "final_path2") 
		{
			// Each segment is sent back to the position it had at start.
			final_path2.transform.position =obj2OldPos;
		}
		
	}
	
}
