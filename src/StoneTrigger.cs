/*
 * Raises one of six shared static stone flags when an object named sidecoliders enters the
 * trigger. This object's own name, stonetrigger1 to stonetrigger6, picks the flag. The trigger
 * then deactivates itself, so it fires once. With any other name, nothing is set and the trigger
 * stays active.
 */
using UnityEngine;

public class StoneTrigger : MonoBehaviour {
	public static bool stonefalling1;
	public static bool stonefalling2;
	public static bool stonefalling3;
	public static bool stonefalling4;
	public static bool stonefalling5;
	public static bool stonefalling6;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider col) {
		if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "stonetrigger1"){ 
			stonefalling1 = true;
			this.gameObject.SetActive(false); 
		}
		if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "stonetrigger2"){ 
			stonefalling2 = true;
			this.gameObject.SetActive(false); 
		}
		if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "stonetrigger3"){ 
			stonefalling3 = true;
			this.gameObject.SetActive(false); 
		}
		if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "stonetrigger4"){ 
			stonefalling4 = true;
			this.gameObject.SetActive(false); 
		}
		if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "stonetrigger5"){ 
			stonefalling5 = true;
			this.gameObject.SetActive(false); 
		}
		if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "stonetrigger6"){ 
			stonefalling6 = true;
			this.gameObject.SetActive(false); 
		}
	}
	/// <summary>
	/// Each instance clears all six shared flags. If an instance's Awake runs after another trigger
	/// has fired, that flag is reset too.
	/// </summary>
	void Awake(){
		stonefalling1 = false;
		stonefalling2 = false;
		stonefalling3 = false;
		stonefalling4 = false;
		stonefalling5 = false;
		stonefalling6 = false;
	}
	
}
