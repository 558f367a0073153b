/*
 * Shows a pause overlay with restart, resume, home and more-games buttons, and acts on taps on
 * them. Start sizes and places each texture relative to screen width. Update sends each left-click
 * or touch to MovementControl, which tests the point against each button's screen rect. Each
 * button that acts sets Time.timeScale back to 1, and most also restore the audio volume and clear
 * the static pause flags on JControlledCar.
 */
using UnityEngine;
 
public class pausescreen : MonoBehaviour
{
	public GUITexture resetBtn, homeBtn, mGamesBtn, closeBtn, pausetitle, pause;
	GUITexture menuBg;
	public GUITexture blackimagep;
	float buttonwidth,buttonheight,pageres,minscreen;
	
	public static GameObject newplayerbtns;
	public string levelName;
	GameObject NewPlayareabtnsobj;
    bool mgamesclicked;
	 public Color selectedOverColor;
	// Use this for initialization
    void Start()
     {
	    levelName = Application.loadedLevelName;
		// Each texture's buttoncalculations call runs just before its rect reads
		// guiControl.ydashval and zval, so a button's size is built from the values read right
		// after its own call.
		guiControl.buttoncalculations(blackimagep.gameObject.guiTexture.pixelInset.width, blackimagep.gameObject.guiTexture.pixelInset.height, 1280f, 480f);					  
		blackimagep.pixelInset = new Rect(0, 0, Screen.width, Screen.width);
		
		guiControl.buttoncalculations(pausetitle.gameObject.guiTexture.pixelInset.width, pausetitle.gameObject.guiTexture.pixelInset.height, 1280f, 480f);					 
		 pausetitle.pixelInset = new Rect(Screen.width/2.3f,Screen.width/2.2f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		guiControl.buttoncalculations(resetBtn.gameObject.guiTexture.pixelInset.width, resetBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);						  
		// Both x and y divide Screen.width, so positions scale with width only; on a 1280-wide
		// screen this button sits at (426.7, 320).
		resetBtn.pixelInset = new Rect(Screen.width/3f,Screen.width/4f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);	
		
		guiControl.buttoncalculations(mGamesBtn.gameObject.guiTexture.pixelInset.width, mGamesBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);						  
		mGamesBtn.pixelInset = new Rect(Screen.width/1.5f,Screen.width/4f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
				
		guiControl.buttoncalculations(homeBtn.gameObject.guiTexture.pixelInset.width, homeBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);					   
		homeBtn.pixelInset = new Rect(Screen.width/2f,Screen.width/2.8f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		guiControl.buttoncalculations(closeBtn.gameObject.guiTexture.pixelInset.width, closeBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);					  
		closeBtn.pixelInset = new Rect(Screen.width/1.36f,Screen.width/2.3f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		// newplayerbtns is cached by JControlledCar.Awake, before the pause hides it.
	}
 
    // Update is called once per frame
    void Update()
    {
		// Taps are ignored while the ads webview is showing, so clicks meant for it do not reach
		// the pause buttons.
		if (Input.GetMouseButtonDown(0) && !BribeviaAdsManager.Instance.IsShowingWebview)
		{
				MovementControl(Input.mousePosition);
		}
	}
	
	
	void MovementControl(Vector2 position)
	{
		// The four button checks are separate ifs, not else-if, so a point inside overlapping
		// rects fires every matching action.
		if(resetBtn.GetScreenRect().Contains(position))
	   {
           // currentlevel counts from 1, so level 1 restores the goods and time limit stored at
           // index 0.
           selectlevel.goodscount = selectlevel.maxgoods[JControlledCar.currentlevel-1];
		   print(selectlevel.goodscount+"=="+"again goods loaded in truck"+"=level is="+selectlevel.kkcurrentlevel);
		   
           selectlevel.kkmaxtime = selectlevel.kkmaxtimearr[JControlledCar.currentlevel-1];
           selectlevel.kkcurrentlevel = JControlledCar.currentlevel;
		   
		   Application.LoadLevel (levelName);
		   Time.timeScale = 1;
		   // Volume is set to 0 only when the "muteon" preference is exactly "true"; a missing key
		   // gives full volume.
		   if (PlayerPrefs.GetString("muteon") != "true") 
				{
					AudioListener.volume = 1;
				}
				else 
				{
					AudioListener.volume = 0;
				}
			       JControlledCar.ispaused = false;	
		}
		if(closeBtn.GetScreenRect().Contains(position))
		{						  
		   // Resume brings back the cached player controls before this pause object deactivates
		   // itself.
		   newplayerbtns.gameObject.SetActive(true);
           JControlledCar.gamepause=false;
		   Time.timeScale = 1;
		   gameObject.SetActive(false);
		   if (PlayerPrefs.GetString("muteon") != "true") 
			{
				AudioListener.volume = 1;
			}
			else 
			{
				AudioListener.volume = 0;
			}
			JControlledCar.ispaused = false;
		}
		if(mGamesBtn.GetScreenRect().Contains(position))
		{
            // Time resumes, but the pause screen stays active while the more-games view opens.
            JControlledCar.gamepause=false;
	        Time.timeScale = 1;
            mgamesclicked=true;
            BribeviaAdsManager.Instance.ShowMoreGames();
			
		}
	    if(homeBtn.GetScreenRect().Contains(position))
		{
		    Time.timeScale=1;
			Application.LoadLevel("Menu");	
			if (PlayerPrefs.GetString("muteon") != "true") 
			{
				AudioListener.volume = 1;
			}
			else 
			{
				AudioListener.volume = 0;
			}   
            JControlledCar.ispaused = false;
		}
	}

}
