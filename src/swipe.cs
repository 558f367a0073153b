/*
 * Moves a gear texture among four screen positions according to mouse drags on this object. A
 * press records the start point and a release records the end point. Each frame, a difference of
 * more than 80 pixels picks left, right, down or up.
 */
using UnityEngine;

public class swipe : MonoBehaviour {  
   public GUITexture gear;
   private bool isclicked;
    Vector2 pos1,pos2;
	 bool isdown;
	 bool isright;
	 bool isup;
	void Awake(){
		gear.pixelInset = new Rect(0,-gear.pixelInset.height+0.1f,Screen.width/10,Screen.width/10);
	}
	void Update ()
	{
	 // pos1 and pos2 keep their values after release, so the matched branch runs again every frame
	 // until the next press. isup blocks horizontal moves, and isright blocks vertical ones.
	 if (pos1.x - pos2.x > 80 && !isup) {
			print ("left swipe");
			gear.pixelInset = new Rect(-gear.pixelInset.height/18,-gear.pixelInset.height/1.5f,Screen.width/10,Screen.width/10);
			isright = false;
		}
		if (pos1.x - pos2.x < -80 && !isup) {
			print ("right");
			gear.pixelInset = new Rect(gear.pixelInset.height/1f,-gear.pixelInset.height/1.5f,Screen.width/10,Screen.width/10);
			isright = true;
		}
		if (pos1.y - pos2.y > 80 && !isright) {
			print ("down swipe");
			gear.pixelInset = new Rect(0,-gear.pixelInset.height/1.5f,Screen.width/10,Screen.width/10);
			isdown = true;
			isup = false;
			
		
		}
		if (pos1.y - pos2.y < -80 && !isright) {
			print ("up");
			gear.pixelInset = new Rect(0,gear.pixelInset.height/1f,Screen.width/10,Screen.width/10);
			isup = true;
			isdown = false;
		
		}
		print (" isdown "+ isdown + " isup "+isup + " isright "+isright);
	
	}
	
	
	void OnMouseDown()
	{
	 isclicked = true;
	  pos1 = Input.mousePosition;
                pos2 = Input.mousePosition;
	}
	void OnMouseUp()
	{
	 isclicked = false;
	 pos2 = Input.mousePosition;
	}
}
