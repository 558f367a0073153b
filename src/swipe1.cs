/*
 * Turns a drag on this object into moves of a gear knob over a gear image and exposes the result
 * through static flags. The press and release points are stored, and Update compares them every
 * frame, so one swipe keeps being applied until the next press.
 */
using UnityEngine;

public class swipe1 : MonoBehaviour 
{
	public GUITexture gear;
	public GUITexture gearset;
	
	private bool isclicked = false;
	private Vector2 pos1, pos2;
	private bool isdown =false;
	private bool isright=false;
	private bool isup=false;
	
	public static bool swipegear;
	public static bool park;
	
	
	void Start()
	{
			gearset.pixelInset = new Rect(0, 0, Screen.width / 7, Screen.width / 5.5f);
			gear.pixelInset = new Rect(gearset.pixelInset.x, -gearset.pixelInset.height/500, Screen.width / 15, Screen.width / 15);
		 swipegear=true;
			park=false;
		
	}
	
	void Update() 
	{
		// A horizontal swipe needs more than 80 pixels, so pressing at x=300 and releasing at
		// x=200 gives 100, a left swipe.
		if (pos1.x - pos2.x > 80 && isup==false) 
		{
			print("left swipe");
			gear.pixelInset = new Rect(-gearset.pixelInset.width/50, -gearset.pixelInset.height/500*2, Screen.width / 15, Screen.width / 15);
			isright=false;
			park=false;
		}
		if (pos1.x - pos2.x < -80 && isup==false) 
		{
			print("right");
			gear.pixelInset = new Rect(gearset.pixelInset.width/2, -gearset.pixelInset.height/500*2, Screen.width / 15, Screen.width / 15);
			isright=true;
			park=true;
		}
		// Vertical swipes are ignored while the knob sits right in park.
		if (pos1.y - pos2.y > 80 && isright==false) 
		{
			print("down swipe");
			gear.pixelInset = new Rect(gear.pixelInset.x, -gearset.pixelInset.height/500*2, Screen.width / 15, Screen.width / 15);
			isdown=true;
			isup=false;
			swipegear=true;
		}
		if (pos1.y - pos2.y < -80 && isright==false) 
		{
			print("up");
			gear.pixelInset = new Rect(gear.pixelInset.x, gearset.pixelInset.height/1.5f, Screen.width / 15, Screen.width / 15);
			isup=true;
			isdown=false;
			swipegear=false;
		}
		print("park"+park);
		
	}

	void OnMouseDown()
	{
		isclicked = true;
		// Both points start at the press position, so their difference stays zero and no swipe
		// fires while held.
		pos1 = Input.mousePosition;
		pos2 = Input.mousePosition;
	}
	void OnMouseUp()
	{
		isclicked = false;
		pos2 = Input.mousePosition;
	}
	
}
