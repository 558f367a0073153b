/*
 * Works a two-position gear control. A downward swipe shows the Down image, lowers the gear knob
 * and turns on JControlledCar's reverse camera. An upward swipe restores Up and turns the camera
 * off. Update handles touches over gearset directly. Mouse input is stored in pos1 and pos2 by
 * OnMouseDown and OnMouseUp, and Update compares them each frame. The static swipegear flag holds
 * the down state and is cleared in Start.
 */
using UnityEngine;

public class changetexture : MonoBehaviour {
	public GameObject gear;
	public GUITexture gearset;
	private bool isclicked = false;
	private bool isdown = false;
	private bool isright = false;
	private bool isup = false;
	public static bool swipegear = false;
	public static bool park = false;
	
	private GameObject breaklight;
	private GameObject reversecamera1;
	private Vector2 pos1 = new Vector2(0,0);// initial swipe positions
	private Vector2 pos2 = new Vector2(0,0);// final postions
	private static bool yesornot = new bool();
	// Use this for initialization
	void Start () {
  
	Input.multiTouchEnabled = true;
	
		// The gear's GUITexture is created here with the Up image, so the control always starts in
		// the up position and Update can read gear.guiTexture.
		gear.AddComponent<GUITexture> ().texture = Resources.Load ("Up") as Texture2D;
	
		gearset.pixelInset = new Rect(4.51f,0,Screen.width/8,Screen.width/6);
		
		// The knob is a twelfth of the screen width square and sits at fractions of gearset's
		// inset. The down branches move it to a negative y below gearset.
		gear.guiTexture.pixelInset = new Rect(gearset.pixelInset.width/2.3f,gearset.pixelInset.height/1.5f,Screen.width/12,Screen.width/12);
		swipegear = false;
		park = false;
	}
	// Update is called once per frame
	
	void Update () {
		// Mouse path example: press at y 300 and release at y 200 gives 100 > 75, a down swipe.
		// pos1 and pos2 keep those values, so only the swipegear check stops this branch from
		// running again every frame.
		if (((pos1.y - pos2.y) > 75.0f) && (!isright) && (!swipegear))// down swipe....
		{
			print("down swipe");
			gear.guiTexture.texture = Resources.Load ("Down") as Texture2D;
			gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x,-((gearset.pixelInset.height)/10.85f),Screen.width/12,Screen.width/12);
			isdown=true;
			isup=false;
			swipegear=true;
			JControlledCar.reversecamera1.gameObject.SetActive(true);
		
		}// done for swip down switching
		else if ((pos1.y - pos2.y < -80.0f) && (!isright) && (swipegear))// up swipe.................
		{
			print ("up");
			gear.guiTexture.texture = Resources.Load ("Up") as Texture2D;
			gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x,((gearset.pixelInset.height)/1.5f),Screen.width/12,Screen.width/12);
			isup = true;
			isdown = false;
			swipegear = false;
			JControlledCar.reversecamera1.gameObject.SetActive(false);
		}
		  
		if(Input.touches.Length <= 0) {
		}
		 else {

				for(int i=0;i<Input.touchCount;i++){
				
				if(gearset.HitTest(Input.GetTouch(i).position)){// for downways.

					print("change gear....");
						
						if (Input.GetTouch(i).phase == TouchPhase.Began)// initial swipe position.....
						{
							
							// Both points, as OnMouseDown sets them, so the mouse check reads no swipe.
							pos1 = pos2 = Input.GetTouch(i).position;
							print("change gear....");
					
						}

					
					if (Input.GetTouch(i).phase == TouchPhase.Moved)// final swipe position......
					{

						// Each Moved event is measured from the Began point, so a drag of 2 or
						// more pixels is enough. Neither touch branch checks swipegear, so they
						// repeat on every moved frame.
						if(((pos1.y - Input.GetTouch(i).position.y) >= 2.0f))
						{
							
							
							gear.guiTexture.texture = Resources.Load ("Down") as Texture2D;
							// Fills guiControl's static results from the knob size against 1280 by
							// 480. Nothing in this class reads them.
							guiControl.buttoncalculations(gear.gameObject.guiTexture.pixelInset.width,gear.gameObject.guiTexture.pixelInset.height,1280,480);	
							gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x,(-(gearset.pixelInset.height)/8),Screen.width/12,Screen.width/12);
							isdown=true;
							isup=false;
							swipegear=true;
							JControlledCar.reversecamera1.gameObject.SetActive(true);
						}
						if(((pos1.y - Input.GetTouch(i).position.y) <= -2.0f))// for upways
						{
							
							
							gear.guiTexture.texture = Resources.Load ("Up") as Texture2D;
							gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x,((gearset.pixelInset.height)/1.5f),Screen.width/12,Screen.width/12);
							
							isup = true;
							isdown = false;
							swipegear = false;
							JControlledCar.reversecamera1.gameObject.SetActive(false);
						}
					
					}
					

				}
			}
	}
}
		void OnMouseDown()
	{
		isclicked = true;// clicked
		pos1 = Input.mousePosition;
		pos2 = Input.mousePosition;// for clicking purpose
	}
	
	void OnMouseUp()
	{
		isclicked = false;
		// Only pos2 changes on release, so the drag distance Update checks is release minus press.
		pos2 = Input.mousePosition;
	}
}
