using UnityEngine;

public class xmlSceneLoading : MonoBehaviour
{
	private GUITexture loadTexture;
	// The texture to rotate around the pivot
    public Texture2D wheelTexture;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private GUITexture loadingtext;
	private float min;
	
	// The currently rotated angle
	private float angle = 10;
	
	private Vector2 deltaPivot = Vector2.zero;
 	
	public static string levelName = string.Empty;
	void Start ()
	{
		// Square wheel one eighth of screen width wide, centred horizontally.
		wheelPosition = new Rect((Screen.width/2)-(Screen.width/16),Screen.height/2.5f ,Screen.width/8f,Screen.width/8f);
       	wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f,
                                  Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		// Requires an object named "loading" with a GUITexture, otherwise Find returns null and
		// Start throws.
		loadingtext=GameObject .Find ("loading").guiTexture ;
		loadingtext.guiTexture.pixelInset =new Rect(0,0, Screen.width/4, Screen.width/10);
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// Angle advances 100 degrees per second and is never wrapped.
		angle += 100 * Time.deltaTime;

		
	 	// Stream progress runs from 0 to 1 for levelName; min counts frames while it is not below
	 	// progress.
	 	float val = Application.GetStreamProgressForLevel(levelName);
		if (min <= val )
		{
		min=min+1;
		}
		print ("min"+min);
		if (val >= 1)
		{
			Application.LoadLevel(levelName);
		}
	}
	
	/// <summary>
	/// The GUI matrix is restored after drawing so later GUI calls are not rotated.
	/// </summary>
	void OnGUI()
    {
      
        // Save the current matrix
        Matrix4x4 svMat = GUI.matrix;
        // Rotate around the specified pivot
        GUIUtility.RotateAroundPivot(angle, wheelPosition.center);
        // Draw the rotated texture
        GUI.DrawTexture(wheelPosition, wheelTexture);
        // Restore the GUI matrix
        GUI.matrix = svMat;
		
    }
}
