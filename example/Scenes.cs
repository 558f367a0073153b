// The example host's scenes: each builds the objects its scripts find by name or hold in fields,
// with the components they need. There is no art: textures, sprites and fonts are blank.
using UnityEngine;

/// <summary>
/// Builds each scene the host can load. Register maps every scene name to a builder delegate in
/// EngineHost.Scenes, and EngineHost.LoadScene later runs the builder for the name asked for. Each
/// builder first calls Sounds, then stacks small helpers: Obj names and places an object, Shown
/// adds a Renderer, Box adds a Collider on top of that, Button adds Onbtnclick, and Gui adds a
/// GUITexture. After that it fills the scripts' fields with the objects just made. Level builds the
/// truck, its controls, the pause and fail pages and the road, sized per level from selectlevel's
/// tables.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		EngineHost.Scenes["menu"] = Menu;
		EngineHost.Scenes["steeringselection"] = SteeringSelection;
		EngineHost.Scenes["levelselectionpage"] = LevelSelection;
		EngineHost.Scenes["TruckSelection"] = TruckSelection;
		EngineHost.Scenes["Loading"] = Loading;
		for (int i = 1; i <= 10; i++)
		{
			// The loop variable is copied so each lambda keeps its own number; capturing i
			// directly would give every delegate the one shared variable, so "LEVEL1" through
			// "LEVEL10" would all build Level(11).
			int level = i;
			EngineHost.Scenes["LEVEL" + level] = () => Level(level);
		}
		// Both end pages are nothing but the sounds and three buttons.
		EngineHost.Scenes["levelcomplete"] = () => Buttons("nextbtn", "homebtn", "moregamesbtn");
		EngineHost.Scenes["levelfail"] = () => Buttons("replaybtn", "homebtn", "moregamesbtn");
		EngineHost.Scenes["Gamewin"] = Gamewin;
		EngineHost.Scenes["settingsnew"] = Settings;
		EngineHost.Scenes["Store"] = Store;
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A visible object: one with a renderer.</summary>
	static GameObject Shown(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = Obj(name, parent, x, y, z);
		go.AddComponent<Renderer>();
		return go;
	}

	/// <summary>
	/// The collider keeps its default size of one, so the box is a unit cube scaled by localScale
	/// around the position; Physics.Raycast and OverlapSphere test against exactly that box. Every
	/// Box is also shown, since it goes through Shown.
	/// </summary>
	static Collider Box(string name, bool trigger = false, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		Collider c = Shown(name, parent, x, y, z).AddComponent<Collider>();
		c.isTrigger = trigger;
		return c;
	}

	/// <summary>A screen button with Onbtnclick, which tells buttons apart by name.</summary>
	static GameObject Button(string name)
	{
		GameObject go = Box(name).gameObject;
		go.AddComponent<Onbtnclick>();
		return go;
	}

	/// <summary>A GUITexture at (x, y) of the screen, of the given pixel size.</summary>
	static GUITexture Gui(string name, float x, float y, float width, float height, GameObject parent = null)
	{
		// x and y are fractions of the screen, and the inset starts at zero, so the rect's
		// lower-left corner lands at (x × Screen.width, y × Screen.height) and HitTest covers
		// width × height pixels from there.
		GUITexture g = Obj(name, parent, x, y).AddComponent<GUITexture>();
		g.texture = Blank(name);
		g.pixelInset = new Rect(0, 0, width, height);
		return g;
	}

	static Texture2D Blank(string name) { return new Texture2D { name = name }; }

	static T Script<T>(string name) where T : Component, new() { return Obj(name).AddComponent<T>(); }

	/// <summary>Every scene has the sounds first, so they are ready for the other scripts' Awake.</summary>
	static void Sounds()
	{
		// Six separate sources on one object, so playing or stopping one leaves the others'
		// isPlaying unchanged.
		Menusounds m = Script<Menusounds>("Menusounds");
		m.bgsound = m.gameObject.AddComponent<AudioSource>();
		m.goodsfallsnd = m.gameObject.AddComponent<AudioSource>();
		m.crashsnd = m.gameObject.AddComponent<AudioSource>();
		m.lvlfailsnd = m.gameObject.AddComponent<AudioSource>();
		m.btnsnd = m.gameObject.AddComponent<AudioSource>();
		m.titlesnd = m.gameObject.AddComponent<AudioSource>();
	}

	static Camera MainCamera(float x, float y, float z)
	{
		GameObject go = Obj("Main Camera", null, x, y, z);
		// Camera.main only returns a Camera on an active object with this tag; without it,
		// Host.ScreenPoint falls back to Vector3.zero for every object that isn't a GUITexture.
		go.tag = "MainCamera";
		go.AddComponent<Collider>();
		return go.AddComponent<Camera>();
	}

	static void Buttons(params string[] names)
	{
		Sounds();
		foreach (string name in names) Button(name);
	}

	static void Menu()
	{
		Buttons("playbtn", "settingsbtn", "storebtn", "moregamesbtn", "facebookBTN", "achivementbtn", "leaderboardbtn");
		Shown("menubg").AddComponent<fade>().playiCon = Shown("playicon");
	}

	static void SteeringSelection()
	{
		Buttons("homebtn", "steeringnext", "steeringbtn");
		Steersetting s = Script<Steersetting>("steersetting");
		s.rightsteer = Shown("rightsteer");
		s.leftsteer = Shown("leftsteer");
	}

	static void LevelSelection()
	{
		Buttons("backboardbig1", "homebtn");
		Script<selectlevel>("levelselection");
	}

	static void TruckSelection()
	{
		Sounds();
		MainCamera(0, 0, -10);
		SelectCar s = Script<SelectCar>("truckselection");
		s.homebtn = Button("homebtn");
		s.storebtn = Button("storebtn");
		s.titlesel = Shown("titlesel");
		s.next = new GUIStyle();
		s.prev = new GUIStyle();
		s.Bikes = Obj("Bikes");
		// selectedBikeData parses the number after the five letters of "truck", so these names
		// must stay "truck" + n; truck1 sits at x 0 and truck7 at x 60.
		for (int i = 1; i <= 7; i++)
			Box("truck" + i, false, s.Bikes, (i - 1) * 10).gameObject.AddComponent<selectedBikeData>();
		// The arrows sit at z -5, between the camera at z -10 and the row at z 0, so a ray along
		// +z from the camera reaches them before the row's depth.
		Box("nxt", false, null, 4, -1, -5);
		Box("prev", false, null, -4, -1, -5);
	}

	static void Loading()
	{
		Sounds();
		Script<xmlSceneLoading>("loadingwheel").wheelTexture = Blank("wheel");
		Gui("loading", 0.4f, 0.3f, 256, 64);
		BribeviaLoading b = Shown("wheel").AddComponent<BribeviaLoading>();
		b.timuzlogo = Shown("timuzlogo");
		b.plystore = Shown("plystore");
		b.loadingTxt = Obj("loadingtext").AddComponent<TextMesh>();
	}

	static void Gamewin()
	{
		Sounds();
		gamewin_anim g = Script<gamewin_anim>("gamewin");
		g.homebtn = Button("homebtn");
		g.moregamesbtn = Button("moregamesbtn");
		g.leaderboardbtn = Button("leaderboardbtn");
		g.achivementsbtn = Button("achivementbtn");
		g.gamewin_title = Shown("gamewin_title");
		g.scoreDisp = Obj("scoreDisp").AddComponent<TextMesh>();
		g.BonusDisp = Obj("BonusDisp").AddComponent<TextMesh>();
		g.lvlscoreDisp = Obj("lvlscoreDisp").AddComponent<TextMesh>();
		g.goodsscoreDisp = Obj("goodsscoreDisp").AddComponent<TextMesh>();
	}

	static void Settings()
	{
		Sounds();
		settingsnew s = Script<settingsnew>("settings");
		s.homebtn = Button("homebtn");
		s.moregamesbtn = Button("moregamesbtn");
		s.settings_title = Shown("settings_title");
		s.backboardbig = Shown("backboardbig");
		s.logo = Shown("logo");
		s.mutebtn = Obj("mutebtn");
		// Built by hand rather than through Button, because mute_sprite needs a SpriteRenderer in
		// place of a plain Renderer. The Collider and Onbtnclick give it the rest of what Button
		// adds.
		s.mutebtn.AddComponent<SpriteRenderer>();
		s.mutebtn.AddComponent<Collider>();
		s.mutebtn.AddComponent<Onbtnclick>();
		mute_sprite m = s.mutebtn.AddComponent<mute_sprite>();
		m.sprite1 = new Sprite { name = "soundon" };
		m.sprite2 = new Sprite { name = "soundoff" };
	}

	/// <summary>Both store pages: store_anim's buttons and Store's GUITextures.</summary>
	static void Store()
	{
		Sounds();
		store_anim a = Script<store_anim>("store_anim");
		a.homebtn = Button("homebtn");
		a.moregamesbtn = Button("moregamesbtn");
		a.buybtn = Button("buybtn");
		a.buybtn1 = Button("buybtn1");
		a.buybtn2 = Button("buybtn2");
		a.store_title = Shown("store_title");
		a.noaddsbg = Shown("noaddsbg");
		a.noaddsbg1 = Shown("noaddsbg1");
		a.noaddsbg2 = Shown("noaddsbg2");
		foreach (string name in new[] { "storetitle", "BG", "moregames", "trucks", "levels", "Noads", "lock1", "lock2", "lock3" })
			Gui(name, 0, 0, 200, 100);
		Gui("home", 0, 0, 100, 60);
		Script<Store>("store").adsfreebtn = Gui("adsfree", 0.8f, 0.8f, 100, 60);
	}

	/// <summary>
	/// One level. Odd levels from 3 on hold falling stones with their triggers; LEVEL2 also has the
	/// two older gear levers, which log every frame.
	/// </summary>
	static void Level(int level)
	{
		Sounds();
		Camera cam = MainCamera(0, 16, -45);
		// With orthographicSize 20 the view spans 20 world units above and below the camera's y of
		// 16, so from y -4 to 36; the falling stones at y 30 start inside it.
		cam.orthographicSize = 20;

		// The pedals and the gear shifter: the control group multitouch stands for.
		GameObject controls = Obj("NewPlayareabtns");
		multitouch pedals = controls.AddComponent<multitouch>();
		// Both pedals sit 0.05 of the screen height up, at 0.85 and 0.7 of its width, each 120
		// pixels square; multitouch counts a pedal as held only while a touch falls inside its
		// rect.
		pedals.accelerator = Gui("accelerator", 0.85f, 0.05f, 120, 120, controls);
		pedals.brake = Gui("brake", 0.7f, 0.05f, 120, 120, controls);
		changetexture shifter = Obj("gearset", controls, 0.45f, 0.05f).AddComponent<changetexture>();
		shifter.gearset = shifter.gameObject.AddComponent<GUITexture>();
		shifter.gear = Obj("gear", controls, 0.45f, 0.05f);
		steerworking wheel = Script<steerworking>("steeringwheel");
		// One blank texture serves all five wheel textures.
		wheel.wheelTexture1 = wheel.wheelTexture2 = wheel.wheelTexture3 = wheel.wheelTexture4 = wheel.wheelTexture5 = Blank("steeringwheel");

		Obj("CubeCamara");
		Obj("topviewcamera");
		Obj("blastsound");
		Obj("standby");
		Obj("Light");
		Obj("Blast Prefab");
		Obj("CameraReverse");
		GameObject failpage = Obj("levelfailpage");
		foreach (string name in new[] { "lvlfailbgbig", "levelfailbg", "replay", "homebtn", "lvlfailtitle", "mgamesbtn" })
			Gui(name, 0, 0, 100, 100, failpage);
		GUITexture pause = Gui("pause", 0.9f, 0.85f, 64, 64);
		pausescreen p = Gui("pausescreen", 0, 0, 100, 100).gameObject.AddComponent<pausescreen>();
		p.pause = pause;
		p.blackimagep = Gui("blackimage", 0, 0, 100, 100, p.gameObject);
		p.pausetitle = Gui("pausetitle", 0, 0, 100, 100, p.gameObject);
		p.resetBtn = Gui("pausereset", 0, 0, 100, 100, p.gameObject);
		p.mGamesBtn = Gui("pausemgames", 0, 0, 100, 100, p.gameObject);
		p.homeBtn = Gui("pausehome", 0, 0, 100, 100, p.gameObject);
		p.closeBtn = Gui("pauseclose", 0, 0, 100, 100, p.gameObject);

		// The truck: body, driver's seat, side collider, four wheels and the goods it carries.
		GameObject truck = Obj("Truck");
		// Host.Tell walks up from a hit side to the nearest Rigidbody, so a hit on sidecoliders is
		// also sent to this Truck object. A goods box holds its own Rigidbody, so a hit on goods
		// stops there, and the message is not sent twice.
		truck.AddComponent<Rigidbody>();
		JControlledCar car = truck.AddComponent<JControlledCar>();
		Shown("truck", truck);
		Obj("Driverposition", truck, 0, 3, 1);
		Box("sidecoliders", false, truck);
		// The first two wheels are Front and take the steer angle. At JCar's default wheelDrive of
		// Back, only the last two get torque and count in MotorRPM. For example, with rpm 100 on
		// every wheel in gear 1, MotorRPM is 100 × 3.5 = 350, which is raised to the idle 800.
		car.wheels = new WheelData[4];
		string[] wheelNames = { "wheelFL", "wheelFR", "wheelBL", "wheelBR" };
		for (int i = 0; i < 4; i++)
			car.wheels[i] = new WheelData { col = Obj(wheelNames[i], truck).AddComponent<WheelCollider>(), type = i < 2 ? JWheelType.Front : JWheelType.Back };
		// maxgoods is indexed from zero, so LEVEL1 carries 5 goods and LEVEL10 carries 10; they
		// line up along z at 1, 2, 3 and so on, two units up.
		for (int i = 1; i <= selectlevel.maxgoods[level - 1]; i++)
		{
			GameObject goods = Box("goods" + i, false, truck, 0, 2, i).gameObject;
			goods.AddComponent<Rigidbody>();
			goods.AddComponent<Objhit>();
			goods.AddComponent<Drag>();
		}
		cam.gameObject.AddComponent<smooth>().player = truck.transform;

		// The road, its hazards and triggers.
		foreach (string name in new[] { "platform", "road_DeadPoint", "obstacle", "obstacleother", "obstacle1", "mine", "Destination" })
			Box(name);
		foreach (string name in new[] { "Cube1", "Cube2", "Cube3" })
			Box(name, true);
		for (int i = 1; i <= 5; i++)
			Box("trigger" + i, true).gameObject.AddComponent<moveCarNow>();
		if (level >= 3 && level % 2 == 1)
		{
			// The empty suffix gives the first pair the bare names, stonehitter and fallingston,
			// and the next two end in 1 and 2.
			string[] stones = { "", "1", "2" };
			foreach (string n in stones)
			{
				Box("stonehitter" + n, true);
				Box("fallingston" + n, false, null, 0, 30);
			}
			for (int i = 1; i <= 6; i++)
				Box("stonetrigger" + i, true).gameObject.AddComponent<StoneTrigger>();
		}
		OnColidergateFun gate = Box("gatecolider", true).gameObject.AddComponent<OnColidergateFun>();
		gate.gaterod = Shown("gaterod");
		// The path trigger lies furthest along z at 200, past final_path1 at 100 and final_path2
		// at 150.
		trigger2 path = Box("pathtrigger", true, null, 0, 0, 200).gameObject.AddComponent<trigger2>();
		path.final_path1 = Box("final_path1", false, null, 0, 0, 100).gameObject;
		path.final_path2 = Box("final_path2", false, null, 0, 0, 150).gameObject;
		maptrigger map = Box("maptrigger", true).gameObject.AddComponent<maptrigger>();
		map.truck = Shown("maptruck");
		map.speed = 5;

		// Scrolling and spinning scenery.
		Shown("arrowpanel").AddComponent<ArrowPanelAnimation>();
		Shown("river").AddComponent<textremoving>();
		Shown("clouds").AddComponent<materialmove>();
		Shown("windmill").AddComponent<windrotate>();
		Shown("ferriswheel").AddComponent<wheelrotation>();
		Shown("tyrestack").AddComponent<tyrerotate>();
		Shown("tyrestack1").AddComponent<tyrerotationn>();
		if (level == 2)
		{
			GUITexture lever = Gui("gearlever", 0.3f, 0.4f, 100, 100);
			lever.gameObject.AddComponent<swipe>().gear = lever;
			swipe1 lever1 = Gui("gearlever1", 0.3f, 0.6f, 100, 100).gameObject.AddComponent<swipe1>();
			// The lever gets the GUITexture that Gui put on its own object. The knob starts at the
			// same corner, 0.3 and 0.6 of the screen, but is 50 pixels square, so its rect is the
			// lower-left quarter of the lever's 100-pixel rect.
			lever1.gearset = lever1.guiTexture;
			lever1.gear = Gui("gearknob1", 0.3f, 0.6f, 50, 50);
		}
	}
}
