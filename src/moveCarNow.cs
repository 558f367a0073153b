/*
 * Each trigger object named trigger1 to trigger5 raises its matching static startnow flag when the
 * collider named sidecoliders enters it, then deactivates itself so that flag is raised only once.
 */
using UnityEngine;

public class moveCarNow : MonoBehaviour {

	public static bool startnow1;
	public static bool startnow2;
	public static bool startnow3;
	public static bool startnow4;
	public static bool startnow5;

	/// <summary>
	/// Awake clears all five flags, since static fields otherwise keep their values across scene
	/// reloads.
	/// </summary>
	void Awake () {
		startnow1 = false;
		startnow2 = false;
		startnow3 = false;
		startnow4 = false;
		startnow5 = false;

	}
	
	// Update is called once per frame
	void Update () {
	

	}

	void OnTriggerEnter(Collider col)

	{
		print ("truck name"+col.gameObject.name);
	 // Objects with any other name, or any other entering collider, only log the name.
	 if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "trigger1")
		{
			print ("startttttttttttttttttttttttt");
			startnow1 = true;
			this.gameObject.SetActive (false);

		}
		else if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "trigger2")
		{
			print ("22222222222222222222222222");
			startnow2 = true;
			this.gameObject.SetActive (false);
		}

		else if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "trigger3")
		{
			startnow3 = true;
			this.gameObject.SetActive (false);
		}
		else if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "trigger4")
		{
			startnow4 = true;
			this.gameObject.SetActive (false);
		}
		else if(col.gameObject.name == "sidecoliders" && this.gameObject.name == "trigger5")
		{
			startnow5 = true;
			this.gameObject.SetActive (false);
		}

	}


}
