/*
 * Drives a follow camera and draws a countdown. Each physics step reads the view mode and driver
 * pose from JControlledCar's static fields. Modes 1 and 2 ease toward an offset from the player
 * and turn to face it, and any other mode snaps to the driver pose. A separate OnGUI pass shows
 * the remaining time measured from startTime, which ResetTimer sets.
 */
using UnityEngine;
using System.Collections;

public class smooth : MonoBehaviour {
    public Transform player;
    public static bool isnotReset = true;
    public Vector3 relCameraPos;   
    private float relCameraPosMag;
    public float smooth1 = 6;
    private Vector3 newPos;
    int camviewvalue;

    Vector3 camview1;
	Vector3 driverposition;
	Quaternion driverot;
	
	private void Start(){
        camviewvalue = 1;
        StartCoroutine(wait(5f));
        ResetTimer();
	}
    /// <summary>
    /// Lowers smooth1 to 1.2 for the given number of seconds so the camera follows slowly at first,
    /// then restores it to 6.
    /// </summary>
    IEnumerator wait(float sec)
    {
        smooth1 = 1.2f;
        yield return new WaitForSeconds(sec);         
        smooth1 = 6f;
    }
    void FixedUpdate()
    {        
		driverposition =  JControlledCar.drivepos;
		driverot       =  JControlledCar.driverrotation;
        switch (JControlledCar.camview)
        {
            case 1:
                camview1 = new Vector3(5f, 16f, 45f);
                // The offset closes 0.5 × deltaTime of its gap each step, about 1% at a 0.02 s
                // step, so a view change glides over time. The position chases the newPos left by
                // the previous step.
                relCameraPos = Vector3.Lerp(relCameraPos, camview1, 0.5f * Time.deltaTime);
                transform.position = Vector3.Lerp(transform.position, newPos, smooth1 * Time.deltaTime);
                SmoothLookAt();
                break;
            case 2:
                camview1 = new Vector3(5f, 32f, 45f);
                relCameraPos = Vector3.Lerp(relCameraPos, camview1, 0.5f * Time.deltaTime);
                transform.position = Vector3.Lerp(transform.position, newPos, smooth1 * Time.deltaTime);
                SmoothLookAt();
                break;
            default:
				camview1 = driverposition;
                transform.position = driverposition;
				transform.rotation = driverot;
                break;
        }

        Vector3 baseTempPosition = player.position + relCameraPos;
        Vector3 noCollisionOffset = player.position + Vector3.up * relCameraPosMag;
        Vector3[] checkPoints = new Vector3[5];

        checkPoints[0] = baseTempPosition;
        checkPoints[1] = Vector3.Lerp(baseTempPosition, noCollisionOffset,0.25f); 
        checkPoints[2] = Vector3.Lerp(baseTempPosition, noCollisionOffset, 0.5f);
        checkPoints[3] = Vector3.Lerp(baseTempPosition, noCollisionOffset, 0.75f);
        checkPoints[4] = noCollisionOffset;

        // ViewingPosCheck returns true on every call, so the loop stops at index 0 and newPos
        // becomes the player position plus relCameraPos.
        for (int i = 0; i < checkPoints.Length; i++)
        {
            if (ViewingPosCheck(checkPoints[i]))
                break;
        }

      
    }

    bool ViewingPosCheck(Vector3 checkPos)
     {        
        newPos = checkPos;
        return true;
     } 

    void SmoothLookAt()
     {
         Vector3 relPlayerPosition = player.position - transform.position;
         Quaternion lookAtRotation = Quaternion.LookRotation(relPlayerPosition, Vector3.up);
         transform.rotation = Quaternion.Lerp(transform.rotation, lookAtRotation, smooth1 * Time.deltaTime);
     }

    public static float startTime;
public static float restSeconds;
public static int roundedRestSeconds;
private int displaySeconds;
private int displayMinutes;
private int countDownSeconds;
private string text;
public Font myFont;

void OnGUI()
{
    GUIStyle Textstyle = new GUIStyle();
    Textstyle.font = myFont; 
    Textstyle.normal.textColor = Color.white;
    Textstyle.fontSize = 20;

        restSeconds = countDownSeconds - (Time.time - startTime);
        if (restSeconds == 60f)
        {
            print("One Minute Left");
        }
        // Rounding up keeps a partial second on screen, and Abs keeps negative remainders
        // positive: 75.3 gives 76 and shows 01:16, while -5.2 gives -5 and shows 00:05.
        roundedRestSeconds = Mathf.CeilToInt(restSeconds);
        displaySeconds = Mathf.Abs(roundedRestSeconds % 60);
        displayMinutes = Mathf.Abs(roundedRestSeconds / 60);
        text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
        GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 20, 100, 50), text, Textstyle);

  
}
/// <summary>
/// Being static, this lets other code restart the countdown; Start calls it once.
/// </summary>
public static void ResetTimer()
{
    startTime = Time.time;
}
}
