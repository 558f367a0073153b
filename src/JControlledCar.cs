/*
 * Drives a player truck built on JCar from touch input and runs its level flow. Awake finds
 * cameras, the fail page, the pause screen and hazards by name, sizes the GUITextures from the
 * screen width, reads the level number from the scene name and picks a steering divisor for the
 * selected truck. Each Update turns the flags in multitouch, steerworking and changetexture into a
 * move and a steer value, shifts gears when automatic is on, and passes both to HandleMotor.
 * Collisions and triggers end the level through LevelFail or load a result scene, and mouse clicks
 * hit-test the pause and fail-page buttons.
 */
using UnityEngine;
using System.Collections;

public class JControlledCar : JCar {
	
	/// <summary>
	/// When automatic is on, Update shifts up once MotorRPM passes shiftUpRPM while move is
	/// positive, and shifts down once it falls under shiftDownRPM above gear 1.
	/// </summary>
	public bool automatic = true;
	public float shiftDownRPM = 1500;
	public float shiftUpRPM = 2700;
	public GameObject newplayerbtns;
	private bool isaccelarate;
	private bool isbrake;
	private float steeringangle;
	private bool isreverse;
	/// <summary>
	/// Guards LevelFail so its sounds, ad and fail page happen only once; Awake resets it.
	/// </summary>
	public static bool levelfail;
	private bool levelcomplete;
	public static float tyrespeed=0;
	private string Gearvalue;
	/// <summary>
	/// Camera view chosen by the OnGUI button: Awake sets 1 and the button moves between 1 and 3,
	/// skipping 2.
	/// </summary>
	public static int camview;
	private bool reversecam=true;
	private bool ispark;
	private GameObject driver;
	public static Vector3 drivepos;
	public static  Quaternion driverrotation;
	public static float timeseconds;
	public static bool finshpointnogoods;
	/// <summary>
	/// Level number parsed from the scene name, used one-based to index selectlevel.mingoods.
	/// </summary>
	public static int currentlevel;
	private string levelname;
	private GUITexture  pausebg; 
	public static bool gamepause;
	 public GUIStyle pauseStyle;
   public GUITexture  pausesymbol;
   public Texture2D camsymbol;
   public Texture2D startBtn;
    private GameObject blast;
    private float buttonwidth;
    private float buttonheight;
    private float pageres;
    private float minscreen;
    public static bool carhit=false;
    private GameObject light;
    private GUITexture bombdetails;

    private bool isstarted = false;
    private Vector3 pausePos = new Vector3(0, 0, 1);
    private Vector3 _boardpos = new Vector3(0.25f, 0.2f, 1);
    private Vector3 _pauseposkk = new Vector3(0, 0, 1);
    public static GameObject HelpPop;
    /// <summary>
    /// Divisor for the steering angle in Update, so a larger value gives gentler steering; Awake
    /// overwrites both values for the selected truck.
    /// </summary>
    float kksteerspeed = 150;
    float kkaccelspeed = 4;
    private GameObject blastsound;
    private GameObject standbyobj;
    public static GameObject CubeCamara;
    public static GameObject topviewcamera;
    public static GameObject levelfailpage;
    public static GameObject reversecamera1;
    float RandVals;
    bool canStopForce = false;
    public static bool landmite;
    /// <summary>
    /// While true, Update keeps the body kinematic; Awake clears it.
    /// </summary>
    bool showStart = true;
    bool obsOnTruck;
    public static bool disableLoadDrag;
    GameObject fallingston;
    GameObject fallingston1;
    GameObject fallingston2;
    public static GUITexture levelfailbg;
    public static GUITexture lvlfailbgbig;
    GUITexture replay;
    GUITexture homebtn;
    GUITexture lvlfailtitle;
    GUITexture mgamesbtn;
    int tempCount;
    bool cube1Hit = false;
	bool cube2Hit = false;
    bool cube3Hit = false;
    public static bool started;
    public static bool ispaused;
	
		
		 GUIStyle startBtnStyle;
		Texture2D startBtnTex;
		void Start () {
				print ("janedoe INGAME_page"+levelfail);
				StartBase ();
			BribeviaAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
			}

		void removehelp() {
		}
		/// <summary>
		/// Unity runs this before Start, so the static references that the static LevelFail uses
		/// are set here.
		/// </summary>
		void Awake () {
			CubeCamara=GameObject.Find("CubeCamara");
			topviewcamera=GameObject.Find("topviewcamera");
			ispaused = false;

            blastsound = GameObject.Find("blastsound");
            blastsound.gameObject.SetActive(false);

            standbyobj = GameObject.Find("standby");

            isstarted = false;
            camview = 1;
            levelfailpage = GameObject.Find("levelfailpage");
            lvlfailbgbig = GameObject.Find("lvlfailbgbig").guiTexture;
            // The width and height of each inset are Screen.width divided by guiControl.ydashval
            // and zval, read right after the buttoncalculations call made with that texture's own
            // inset and a 1280 by 480 reference.
            guiControl.buttoncalculations(lvlfailbgbig.gameObject.guiTexture.pixelInset.width, lvlfailbgbig.gameObject.guiTexture.pixelInset.height, 1280, 480);

            // The large fail background does not use those values and covers the whole screen.
            lvlfailbgbig.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
            levelfailbg = GameObject.Find("levelfailbg").guiTexture;
             guiControl.buttoncalculations(levelfailbg.gameObject.guiTexture.pixelInset.width, levelfailbg.gameObject.guiTexture.pixelInset.height, 1280, 480);

            levelfailbg.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
            replay = GameObject.Find("replay").guiTexture;
             guiControl.buttoncalculations(replay.gameObject.guiTexture.pixelInset.width, replay.gameObject.guiTexture.pixelInset.height, 1280, 480);

            replay.pixelInset = new Rect(Screen.width / 4.5f, Screen.width / 40, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
            homebtn = GameObject.Find("homebtn").guiTexture;
             guiControl.buttoncalculations(homebtn.gameObject.guiTexture.pixelInset.width, homebtn.gameObject.guiTexture.pixelInset.height, 1280, 480);

            homebtn.pixelInset = new Rect(Screen.width / 14.5f, Screen.width / 18f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
            lvlfailtitle = GameObject.Find("lvlfailtitle").guiTexture;

             guiControl.buttoncalculations(lvlfailtitle.gameObject.guiTexture.pixelInset.width, lvlfailtitle.gameObject.guiTexture.pixelInset.height, 1280, 480);

            lvlfailtitle.pixelInset = new Rect(Screen.width / 10.5f, Screen.width / 3.7f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
            mgamesbtn = GameObject.Find("mgamesbtn").guiTexture;

             guiControl.buttoncalculations(mgamesbtn.gameObject.guiTexture.pixelInset.width, mgamesbtn.gameObject.guiTexture.pixelInset.height, 1280, 480);

            mgamesbtn.pixelInset = new Rect(Screen.width / 2.8f, Screen.width / 18, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

            // The fail page is hidden only after its buttons are found, since GameObject.Find does
            // not return inactive objects; the same order holds for the pause screen, blast sound
            // and reverse camera.
            levelfailpage.gameObject.SetActive(false);
            pausesymbol = GameObject.Find("pause").guiTexture;
             guiControl.buttoncalculations(pausesymbol.gameObject.guiTexture.pixelInset.width, pausesymbol.gameObject.guiTexture.pixelInset.height, 1280, 480);

            pausesymbol.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);

            pausebg = GameObject.Find("pausescreen").guiTexture;

            guiControl.buttoncalculations(pausebg.gameObject.guiTexture.pixelInset.width, pausebg.gameObject.guiTexture.pixelInset.height, 1280, 480);
            pausebg.pixelInset = new Rect(Screen.width / 4.5f, Screen.width / 6.25f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
            pausebg.transform.position = _pauseposkk;
            pausebg.gameObject.SetActive(false);
            pausescreen.newplayerbtns = GameObject.Find("NewPlayareabtns");
            ispark = false;
            disableLoadDrag = false;
            levelname = Application.loadedLevelName;
            // Scene names are a five-character prefix and a number, e.g. LEVEL7 gives 7 and
            // LEVEL10 gives 10; int.Parse throws on any other name.
            currentlevel = int.Parse(levelname.Substring(5));
            if (currentlevel == 1)
            {
                Invoke("removehelp", 3f);
            }
			levelfail=false;
		landmite=false;
        light = GameObject.Find("Light");
        if (currentlevel == 4 || currentlevel == 6 || currentlevel == 8)
        {
            light.gameObject.SetActive(true);
        }
        else
        {
            light.gameObject.SetActive(false);
        }

        blast = GameObject.Find("Blast Prefab");
        // Only some levels hold falling stones.
        fallingston = GameObject.Find("fallingston");
        fallingston1 = GameObject.Find("fallingston1");
        fallingston2 = GameObject.Find("fallingston2");
        // Stones start hidden and OnTriggerEnter shows each one when its stonehitter trigger is
        // crossed; the truthiness test skips the stones a level lacks.
        foreach (GameObject ston in new GameObject[] { fallingston, fallingston1, fallingston2 })
        {
            if (ston)
                ston.SetActive(false);
        }
		
			// Higher truck numbers steer less: with the wheel at 100, truck1 gives a steer of
			// magnitude 100/150 = 0.67 and truck5 gives 100/100 = 1.0. Unknown names take the
			// truck1 values.
			if(selectedBikeData.selectedbike=="truck1")
		{
			kksteerspeed = 150;
			kkaccelspeed = 3;
		}
		else if(selectedBikeData.selectedbike=="truck2")
		{
			kksteerspeed = 140;
			kkaccelspeed = 3.2f;
		}
		else if(selectedBikeData.selectedbike=="truck3")
		{
			kksteerspeed = 130;
			kkaccelspeed = 3.4f;
		}
		else if(selectedBikeData.selectedbike=="truck4")
		{
			kksteerspeed = 120;
			kkaccelspeed = 3.6f;
		}
		else if(selectedBikeData.selectedbike=="truck5")
		{
			kksteerspeed = 100;
			kkaccelspeed = 3.8f;
		}
		else
		{
			kksteerspeed = 150;
			kkaccelspeed = 3;
			print("cammmm");
		}
		
        reversecamera1 = GameObject.Find("CameraReverse");
        reversecamera1.gameObject.SetActive(false);
        
		Menusounds.mee.goodsfallsndPlay();
		Menusounds.mee.playbgPlay();
		multitouch.controls.SetActive(true);
			
			// The body starts simulated and the start gate is already open, so the camera button
			// in OnGUI shows at once.
			rigidbody.isKinematic=false;
			disableLoadDrag=true;
			showStart=false;
			started=true;
			
			
		}
		void Update () {
            if (selectlevel.goodscount <= 0)//To check when all goods fall from truck
            {
                // This runs every frame while no goods are left, but the levelfail guard lets only
                // the first call act.
                LevelFail();
                print("noo goodssss");

            }
		if(Input.GetKeyDown("page up"))
		
		{
			
			ShiftUp();
		}
		if(Input.GetKeyDown("page down"))
		
		{
			
			ShiftDown();
		}
		if(Input.GetKeyDown("g"))
		{
			print("ggggggggggggggggggggg");
			automatic=!automatic;
		}
		if(Input.GetKeyDown("t"))
		{
			// T cycles the drive from Front to All to Back and back to Front, then zeroes motor
			// and brake torque on every wheel.
			switch (wheelDrive) {
			case JWheelType.Front:
				wheelDrive = JWheelType.All;
				break;
			case JWheelType.Back:
				wheelDrive = JWheelType.Front;
				break;
			case JWheelType.All:
				wheelDrive = JWheelType.Back;
				break;
			}
			foreach (WheelData data in wheels) {
				WheelCollider col = data.col;
				col.motorTorque = 0;
				col.brakeTorque = 0;
			}
			
		}
		// The driver marker is looked up by name each frame, and its position and the truck's own
		// rotation are stored in statics.
		driver=GameObject.Find("Driverposition");
		drivepos=driver.transform.position;
		driverrotation=transform.rotation;
		 // Input comes from statics set by the touch controls: accelerate, brake, steering angle,
		 // reverse swipe and park.
		 isaccelarate = multitouch.accelG;
        isbrake = multitouch.deAccelG;
        steeringangle = steerworking.wheelAngle;
        isreverse = changetexture.swipegear;
        ispark = changetexture.park;
			
		timeseconds = -smooth.roundedRestSeconds;
		float move=0;
		float steer=0;

        // Accelerating sets drag to 0.5 and move to 2.8 in reverse or -4 otherwise; braking
        // without accelerating sets drag to 1.5 instead.
        if (isaccelarate )
        {
		 rigidbody.drag=0.5f;
        if (isreverse)
            {
			move=2.8f;
           
            }
            else
            {
                move = -4;
            }
		
		}
            else if (isbrake && move >= 0f)
            {
				 rigidbody.drag=1.5f;

			    move -= move / 4;
			
            }
		
      // The steering angle is clamped to ±100, divided by the truck's kksteerspeed and negated: an
      // angle of 60 on truck1 gives -0.4.
      steer=-(Mathf.Clamp(steeringangle,-100,100)/kksteerspeed);

        // In the automatic gearbox the first two branches move between gears 0 and 1 when the sign
        // of move does not match the gear, and the last two follow the RPM limits; the else-if
        // chain allows at most one shift per frame.
        if (automatic && (CurrentGear == 1) && (move < 0))
        {
            ShiftDown();
        }
        else if (automatic && (CurrentGear == 0) && (move > 0))
        {
            ShiftUp();
        }
        else if (automatic && (MotorRPM > shiftUpRPM) && (move > 0))
        {//shift up when RPM>2700
            ShiftUp();
        }
        else if (automatic && (MotorRPM < shiftDownRPM) && (CurrentGear > 1))
        {//shift down when RPM<1500
            ShiftDown();
        }

        // In gear 0 the sign of move is flipped before HandleMotor, so with reverse off a move of
        // -4 reaches it as 4.
        if ((automatic) && (CurrentGear == 0))
            move = -move;
        HandleMotor(steer, move);

        // Each mouse press goes to MovementControl, which hit-tests the GUITexture buttons.
        if ((Input.GetMouseButtonDown(0)))
        {
            MovementControl(Input.mousePosition);
        }

        if (showStart)
        {
            rigidbody.isKinematic = true;
        }

    }


    /// <summary>
    /// When Drag2.truckblast is set, plays the blast sound and hides the standby object and the
    /// touch controls, then breaks the truck apart. Each direct child except the one named truck is
    /// unparented, given a Rigidbody and pushed up by 1000, with one random integer from -500 to
    /// 499 used for both x and z. If canStopForce is true, the method returns after the sound and
    /// hiding, before the pieces are pushed.
    /// </summary>
    void checkForBlast()
    {
        if (Drag2.truckblast)
        {
          
            
            Vector3 explosionPos = transform.position;
   
            Collider[] colliders = Physics.OverlapSphere(explosionPos, 100);

            blastsound.gameObject.SetActive(true);
            standbyobj.gameObject.SetActive(false);
            multitouch.controls.SetActive(false);

            if (canStopForce)
            {
                return;
            }

            foreach (Transform everychild in transform)
            {
                
                if (everychild.name != "truck")
                {
                    RandVals = Random.Range(-500, 500);

                    everychild.parent = null;
                    everychild.gameObject.AddComponent<Rigidbody>();
                    everychild.rigidbody.AddForce(RandVals, 1000f, RandVals);
                   
                }
            }
        }


    }

	/// <summary>
	/// Touching any obstacle or the dead-point road fails the level; reaching Destination compares
	/// the goods left with the level's minimum.
	/// </summary>
	void OnCollisionEnter (Collision col)
	 {
        if ((col.gameObject.name == "obstacleother") || (col.gameObject.name == "obstacle") || (col.gameObject.name == "obstacle1"))
        {
            sendsndmsg();
            LevelFail();
        }
		
		if(col.gameObject.name=="road_DeadPoint")
		 {
			 print("Level fail landmite");
			 sendsndmsg();
            
			LevelFail();
			}
	   
		if (col.gameObject.name == "Destination")
        {
			levelcomplete=true;
			print(currentlevel+"=lvl=="+"goods"+selectlevel.goodscount);
			// mingoods is indexed from zero, so level 3 reads mingoods[2]; level 10 and above load
			// Gamewin and lower levels load levelcomplete.
			if (selectlevel.goodscount >= selectlevel.mingoods[currentlevel - 1])
            {
                if (currentlevel >= 10)
                {
					Application.LoadLevel("Gamewin");
				}
                else
                {
					Application.LoadLevel("levelcomplete");
					 
				}
			}
			else
			{
				print(selectlevel.goodscount+"there is no minimum  goods in truckk"+selectlevel.mingoods[currentlevel-1]);
			// Too few goods bypass LevelFail and load the levelfail scene directly, with
			// finshpointnogoods set.
			levelfail=true;
				finshpointnogoods=true;
				Application.LoadLevel("levelfail");
			}

		}
		if(col.gameObject.name=="mine")
		{
			print("blast effect");
		}
	}
	
	/// <summary>
	/// Static, so it can be called without an instance, but it depends on the statics set in Awake,
	/// such as reversecamera1 and levelfailpage. It acts once until levelfail is reset: it hides
	/// the reverse camera, swaps the music for crash and fail sounds, clears disableLoadDrag so
	/// OnGUI drops the camera button, disables the controls, shows the fail page and schedules the
	/// fail ad.
	/// </summary>
	public static void LevelFail()
	{
		if (!levelfail)
		{
            if (reversecamera1.activeInHierarchy)
            {
                reversecamera1.gameObject.SetActive(false);
            }
            print("am in looopppp");
            Menusounds.mee.playbgStop();
			Menusounds.mee.crashsndPlay();
            Menusounds.mee.lvlfailsndPlay();
			levelfail=true;
            disableLoadDrag = false;
            multitouch.controls.SetActive(false);
            levelfailpage.gameObject.SetActive(true);
			BribeviaAdsManager.Instance.levelFailAdDelay();
		}
		
	}
	
	void OnTriggerEnter ( Collider col)
	{
		if(col.gameObject.name=="road_DeadPoint"){
			sendsndmsg();
			LevelFail();
			
		}
		
        // Each stonehitter trigger is destroyed on first contact, so its stone is shown only once.
        if (col.gameObject.name == "stonehitter")
        {
            	Destroy(col.gameObject);
            fallingston.gameObject.SetActive(true);
            print("now truuuuu");
        }
        if (col.gameObject.name == "stonehitter1")
        {
            Destroy(col.gameObject);
            fallingston1.gameObject.SetActive(true);
            print("now truuuuu");
        }
        if (col.gameObject.name == "stonehitter2")
        {
            Destroy(col.gameObject);
            fallingston2.gameObject.SetActive(true);
            print("now truuuuu");
        }

        // The cube triggers only set flags here.
        if (col.gameObject.name == "Cube1")
        {
            cube1Hit = true;
            print("tempCount" + tempCount);
        }
		if (col.gameObject.name == "Cube2")
        {
            cube2Hit = true;
            print("tempCount" + tempCount);
        }

        if (col.gameObject.name == "Cube3")
        {
            cube3Hit = true;
            print("tempCount" + tempCount);
        }
}
	
	void MovementControl(Vector2 position)//this is used for web player because the new multitouch prefab will not work for the web players
	{
		  // Pausing works only after the start and while the fail page is hidden. It shows the
		  // pause screen, hides the new player buttons, sets Time.timeScale to 0 and mutes the
		  // AudioListener.
		  if(pausesymbol.GetScreenRect().Contains(position)&&started && !levelfailpage.activeInHierarchy)
        {
            ispaused = true;
            pausebg.gameObject.SetActive(true);

           pausescreen.newplayerbtns.gameObject.SetActive(false);
            Time.timeScale = 0.0f;

            if (AudioListener.volume != 0)
            {
                AudioListener.volume = 0;
            }
        }
        if (homebtn.GetScreenRect().Contains(position) && levelfailpage.activeInHierarchy)
        {
            // Time.timeScale is global and stays set across a scene load, so it is set back to 1
            // before leaving.
            Time.timeScale = 1.0f;
				Application.LoadLevel("menu"); 
        }
			if (mgamesbtn.GetScreenRect().Contains(position) && levelfailpage.activeInHierarchy)
			{
			BribeviaAdsManager.Instance.ShowMoreGames();
			}

			if (replay.GetScreenRect().Contains(position) && levelfailpage.activeInHierarchy)
		{
			// Replay refills the goods and the timer from the per-level tables at kkcurrentlevel-1
			// and gives the Loading scene a name of LEVEL plus the current number, e.g. LEVEL4.
			selectlevel.goodscount = selectlevel.maxgoods[selectlevel.kkcurrentlevel-1];
			selectlevel.kkmaxtime=selectlevel.kkmaxtimearr[selectlevel.kkcurrentlevel-1];
			xmlSceneLoading.levelName="LEVEL"+currentlevel;
			ispaused = false;
			Time.timeScale = 1.0f;
			Application.LoadLevel("Loading");
		}
	}
	
	IEnumerator wait (float sec)
	{
		yield return new WaitForSeconds(sec);
	}
	
	/// <summary>
	/// The camera button draws only while disableLoadDrag is true; Awake sets it and LevelFail
	/// clears it. Each press while not paused changes camview from 1 to 3, or from 3 back to 1,
	/// because 2 is replaced by 3 at once.
	/// </summary>
	void OnGUI(){
		GUIStyle buttoncamStyle = new GUIStyle();
		buttoncamStyle.padding = new RectOffset(0, 0, 0, 0);
			
			if (disableLoadDrag) {//---------------------------This button is used for changing camera views , used when the load drag is diabled
				if (GUI.Button (new Rect (Screen.width / 90, Screen.height / 50, Screen.width / 8, Screen.height / 10), camsymbol, buttoncamStyle)) {
					print (camview + "===========");
					if (!ispaused) {
						if (camview < 3) {
							camview += 1;
							if (camview == 2) {
								camview = 3;
							}
						} else {
							camview = 1;
						}
					}
				}
			}
		
	}
}
