using UnityEngine;

/// <summary>
/// All callbacks are empty; the fields are never assigned.
/// </summary>
public class upgraderoate : MonoBehaviour {
	
	private GUITexture buttonleft;
	private float increment;
	void Start() 
	{
	}
	
	// Update is called once per frame
	void Update()
	 {
	}
	void OnGUI()
	 {
	}
	
}
