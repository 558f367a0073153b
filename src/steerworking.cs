using UnityEngine;

/// the class that handles the rotation of the steering wheel.
public class steerworking : MonoBehaviour
{
	/// the size of the texture to be shown on the screen.
	/// Attach this script to a game object to get a nice tap-and-turn steering
	/// wheel.

	public float wheelSize = 128;
    /// <summary>
    /// Picked in OnGUI by selectedBikeData.selectedbike; any other value draws wheelTexture5.
    /// </summary>
    public Texture2D wheelTexture1,wheelTexture2,wheelTexture3,wheelTexture4,wheelTexture5; 
 // texture to render as a wheel
	/// current angle of the wheel in degrees.
	public static float wheelAngle ;
	private bool wheelBeingHeld = false;
	private Rect wheelPosition;

	/// the maximum angle the wheel can have.
	private float maximumAngle = 400;

	/// a bit of fun, the wheel tries to return to centre when you let go of it.
	private float wheelFreeSpeed = 220;

	/// the exact center of the wheel.
	private Vector2 wheelCenter;

	/// <summary>
	/// Touch angle from the previous frame; each frame turns the wheel by the difference.
	/// </summary>
	private float wheelTempAngle = 0;

	private int touchId = -1;

	private Vector2 touchPosition;
	public Vector2 deltaPivot = Vector2.zero;

	
			
	void Start ()
	{
		wheelBeingHeld = false;
		
		
		if(PlayerPrefs.GetString(Steersetting.SteerSelection)=="Right"){
		wheelPosition= new Rect(Screen.width/18,Screen.height/1.7f,Screen.width/4.5f,Screen.width/4.5f);}else{
		wheelPosition= new Rect(Screen.width/1.45f,Screen.height/1.7f,Screen.width/4.5f,Screen.width/4.5f);}
		
		// Touch positions have y up while the GUI rect has y down, so y is flipped. On a 1280x480
		// screen: rect y 282.4, height 284.4, centre y = 480 - 282.4 - 142.2 = 55.4.
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle=0;
	}

	public float GetAngle()
	{
		return wheelAngle;
	}

	void Update ()
	{        
		Input.multiTouchEnabled = true;

		if (wheelBeingHeld) {
 
			// check for up/cancel events for the wheel
			foreach(Touch touch in Input.touches)
			{
				// Only the finger that grabbed the wheel steers it.
				if(touch.fingerId == touchId)
				{
					touchPosition = touch.position;
					if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					{
						wheelBeingHeld = false;
					}
				}
			}
			

			// Vector2.Angle is unsigned (0 to 180), so the side of the centre sets the sign; right
			// of centre turns negative.
			float touchAngle = Vector2.Angle(Vector2.up,touchPosition - wheelCenter);

			// Close to the centre a tiny move changes the angle a lot, so those frames do not turn
			// the wheel.
			if(Vector2.Distance(touchPosition,wheelCenter) > 20)
			{
				if(touchPosition.x > wheelCenter.x)
		  			wheelAngle -=  touchAngle - wheelTempAngle;
				else
					wheelAngle += touchAngle - wheelTempAngle;
			}

			// Clamp to 400 degrees each way, more than one full turn.
			if (wheelAngle > maximumAngle) {
		  		wheelAngle = maximumAngle;
			}
			else if (wheelAngle < -maximumAngle) {
		  		wheelAngle = -maximumAngle;
			}
			
			wheelTempAngle = touchAngle;

		}
		else
		{
			// detect initial touch on the wheel
			foreach(Touch touch in Input.touches)
			{
				if(touch.phase == TouchPhase.Began)
				{
					if(wheelPosition.Contains(new Vector2(touch.position.x,Screen.height - touch.position.y)))
					{
						wheelBeingHeld = true;
						// Seeding the previous angle keeps the first held frame from jumping.
						wheelTempAngle = Vector2.Angle(Vector2.up,touch.position - wheelCenter);
						touchId = touch.fingerId;
					}
				}
			}
            
			if(!Mathf.Approximately(0,wheelAngle))
			{
				// Springs back at 220 degrees per second and snaps to 0 instead of overshooting;
				// from 400 that takes about 1.8 s.
				float deltaAngle = wheelFreeSpeed * Time.deltaTime;
				if(Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0;
				}
				else if (wheelAngle > 0)
				{
					wheelAngle -= deltaAngle;
				}
				else
				{
					wheelAngle +=  deltaAngle;
				}
			}
		}
	}
	
	
	
	void OnGUI()
	{
		if(multitouch.controls.activeInHierarchy)
		{
			Matrix4x4 backupMat = GUI.matrix;
			GUIUtility.RotateAroundPivot(-wheelAngle,wheelPosition.center+deltaPivot);
			
			
			if(selectedBikeData.selectedbike=="truck1"){
			GUI.DrawTexture(wheelPosition, wheelTexture1);}
			else if(selectedBikeData.selectedbike=="truck2"){
			GUI.DrawTexture(wheelPosition, wheelTexture2);}
			else if(selectedBikeData.selectedbike=="truck3"){
			GUI.DrawTexture(wheelPosition, wheelTexture3);}
			else if(selectedBikeData.selectedbike=="truck4"){
			GUI.DrawTexture(wheelPosition, wheelTexture4);}
			else if(selectedBikeData.selectedbike=="truck5"){
			GUI.DrawTexture(wheelPosition, wheelTexture5);}
			else{
			GUI.DrawTexture(wheelPosition, wheelTexture5);}
			
			// Restoring the matrix keeps later GUI drawing unrotated.
			GUI.matrix = backupMat;
		}
		
	}
}
