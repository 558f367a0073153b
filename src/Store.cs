/*
 * Runs the store screen. Start sizes each store graphic from the screen width, slides the graphics
 * into place with staggered tweens, requests an ad after a short wait and hooks up the billing
 * events. Update passes each tap to MovementControl, which either loads the menu scene or starts
 * one of three product purchases, but only while that product's lock graphic is shown and no
 * purchase is pending. The purchase and inventory handlers write ownership flags to PlayerPrefs.
 * checkLocks reads those same flags to hide the locks, so a lock's visibility both reflects
 * ownership and gates the buy button under it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Store:MonoBehaviour
{
	private GUITexture background;
	private GUITexture home;
	private GUITexture moregames;
	private GUITexture storetitle;
	public GUITexture adsfreebtn;
	private GUITexture next;
	private GUITexture noads;
	private GUITexture trucks;
	private GUITexture levels;
	private GUITexture lockTex1;
	private GUITexture lockTex2;
	private GUITexture lockTex3;
	private int nextlevel;
	/// <summary>
	/// Set when a purchase starts and cleared by either purchase callback. While it is set, taps on
	/// all three buy buttons are ignored, so a second purchase cannot begin before the first
	/// resolves.
	/// </summary>
	private bool onTimeclick;
	private bool mgamesclicked;
	/// <summary>
	/// Tween targets in viewport fractions, where 0,0 is bottom-left and 1,1 is top-right. The z
	/// value orders drawing, so the locks at 1.3 cover the no-ads graphic at 1.2, which covers the
	/// rest at 1.
	/// </summary>
	private Vector3 _titlePos = new Vector3(x:0.375f, y:0.78f, z:1);
	private Vector3 _homepos=new Vector3(x:0.025f, y:0.12f,z:1);
	private Vector3 _MGpos=new Vector3(x:0.72f,y:0.14f, z:1);
	private Vector3 _nextpos=new Vector3(x:0.44f, y:0.075f,z:1);
	private Vector3 _noadspos=new Vector3(x:0.3f,y:0.45f,z:1.2f);
	private Vector3 _truckspos=new Vector3(x:0.025f,y:0.22f,z:1);
	private Vector3 _levelspos=new Vector3(x:0.56f,y:0.22f,z:1);
	private Vector3 _lock1pos=new Vector3(x:0.4f,y:0.4f,z:1.3f);
	private Vector3 _lock2pos=new Vector3(x:0.27f,y:0.18f,z:1.3f);
	private Vector3 _lock3pos=new Vector3(x:0.505f,y:0.18f,z:1.3f);
	
	void Start()
	{
		checkLocks();
		string key1 = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init(key1);


		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		
		onTimeclick=false;
	
		
		// Each graphic goes through the same two steps. buttoncalculations takes its authored
		// width and height against a 1280 by 480 reference, and the inset is then rebuilt as
		// Screen.width divided by the guiControl values ydashval and zval. Each division must
		// directly follow its own buttoncalculations call, because the next call replaces those
		// values.
		storetitle=GameObject.Find("storetitle").guiTexture;
		guiControl.buttoncalculations(storetitle.gameObject.guiTexture.pixelInset.width, storetitle.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		storetitle.pixelInset=new Rect(0f, 0f, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		
		background=GameObject.Find("BG").guiTexture;
		guiControl.buttoncalculations(background.gameObject.guiTexture.pixelInset.width, background.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		background.pixelInset=new Rect(0f, 0f, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		
		home=GameObject.Find("home").guiTexture;
		guiControl.buttoncalculations(home.gameObject.guiTexture.pixelInset.width, home.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		home.pixelInset=new Rect(0f, 0f, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		moregames=GameObject.Find("moregames").guiTexture;
		guiControl.buttoncalculations(moregames.gameObject.guiTexture.pixelInset.width, moregames.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		moregames.pixelInset=new Rect(0f, 0f, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		trucks=GameObject.Find("trucks").guiTexture;
		guiControl.buttoncalculations(trucks.gameObject.guiTexture.pixelInset.width, trucks.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		trucks.pixelInset=new Rect(0f, 0f, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		levels=GameObject.Find("levels").guiTexture;
		guiControl.buttoncalculations(levels.gameObject.guiTexture.pixelInset.width, levels.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		levels.pixelInset=new Rect(0f, 0f, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		noads=GameObject.Find("Noads").guiTexture;
		guiControl.buttoncalculations(noads.gameObject.guiTexture.pixelInset.width, noads.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		noads.pixelInset=new Rect(0f, 0f, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		lockTex1=GameObject.Find("lock1").guiTexture;
		guiControl.buttoncalculations(lockTex1.gameObject.guiTexture.pixelInset.width, lockTex1.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		lockTex1.pixelInset=new Rect(0f, 0f, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		lockTex2=GameObject.Find("lock2").guiTexture;
		guiControl.buttoncalculations(lockTex2.gameObject.guiTexture.pixelInset.width, lockTex2.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		lockTex2.pixelInset=new Rect(0f, 0f, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		
		lockTex3=GameObject.Find("lock3").guiTexture;
		guiControl.buttoncalculations(lockTex3.gameObject.guiTexture.pixelInset.width, lockTex3.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
		lockTex3.pixelInset=new Rect(0f, 0f, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		
		// checkLocks skips any lock field that is still null, so this call, made once all three
		// locks are found, is the one that hides locks for products already owned.
		checkLocks();
		
		// Timeline in seconds: the background fades in and the title slides in from 0 to 0.5, the
		// three products move from 0.5 to 1.25, the locks land over them from 1 to 1.75, and home
		// and more games arrive from 1.5 to 2.
		iTween.FadeTo(background.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
		
		iTween.MoveTo(storetitle.gameObject, iTween.Hash("x", _titlePos.x, "y", _titlePos.y, "z", _titlePos.z, "time", 0.5, "delay", 0, "easetype", "easeOutQuint"));
		
		
		iTween.MoveTo(home.gameObject, iTween.Hash("x", _homepos.x, "y", _homepos.y, "z", _homepos.z, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(moregames.gameObject, iTween.Hash("x", _MGpos.x, "y", _MGpos.y, "z", _MGpos.z, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(trucks.gameObject, iTween.Hash("x", _truckspos.x, "y", _truckspos.y, "z", _truckspos.z, "time", 0.75, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(levels.gameObject, iTween.Hash("x", _levelspos.x, "y", _levelspos.y, "z", _levelspos.z, "time", 0.75, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(noads.gameObject, iTween.Hash("x", _noadspos.x, "y", _noadspos.y, "z", _noadspos.z, "time", 0.75, "delay", 0.5, "easetype", "easeOutQuint"));
		


		iTween.MoveTo(lockTex1.gameObject, iTween.Hash("x",_lock1pos.x,"y", _lock1pos.y, "z", _lock1pos.z, "time", 0.75, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(lockTex2.gameObject, iTween.Hash("x",_lock2pos.x,"y", _lock2pos.y, "z", _lock2pos.z, "time", 0.75, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(lockTex3.gameObject, iTween.Hash("x",_lock3pos.x, "y", _lock3pos.y, "z", _lock3pos.z, "time", 0.75, "delay", 1, "easetype", "easeOutQuint"));
		
		
		Invoke("callingadd",1.2f);
	}

    private void callingadd() {
        BribeviaAdsManager.Instance.ShowAd(GameState.STORE_PAGE);
    }
	
	
	void Update()
	{
		
		// Only the frame on which the press begins counts. Taps are ignored while the more-games
		// web view is open, so presses on it do not reach store buttons underneath.
		if (Input.GetMouseButtonDown(0)&&(!((BribeviaMoreGames)BribeviaAdsManager.Instance).IsShowingWebview)) {
			MovementControl(Input.mousePosition);
		}
	}


	
	/// <summary>
	/// Removes the four handlers attached in Start. The billing events belong to the manager type,
	/// so without this a disabled store would keep receiving callbacks.
	/// </summary>
	private void OnDisable()
	{

        GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;

		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		
	}
	
	
	
	void MovementControl(Vector2 position)
	{
		
		
		if (adsfreebtn.GetScreenRect().Contains(position)&&((Component)adsfreebtn).gameObject.activeInHierarchy)
		{

		}
		
		
		if (home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("menu");
		}
		
		
		// A buy button works only while its lock is active, meaning the product is not yet
		// recorded as owned. The first matching button sets onTimeclick, which blocks the later
		// checks in this same tap and any further taps until a callback clears it.
		if (noads.GetScreenRect().Contains(position) && !onTimeclick && ((Component)lockTex1).gameObject.activeInHierarchy)
		{
			GoogleIAB.purchaseProduct("com.calvivia.hillclimbtransport3d.noads","payload that gets stored and returned");
			onTimeclick=true;
		}
		
		if (trucks.GetScreenRect().Contains(position) && !onTimeclick && ((Component)lockTex2).gameObject.activeInHierarchy)
		{	
			GoogleIAB.purchaseProduct("com.calvivia.hillclimbtransport3d.unlockalltrucks","payload that gets stored and returned");
			onTimeclick=true;
		}
		
		// This lock also requires every truck to be unlocked, so buying only the trucks pack keeps
		// this bundle on sale until 15 levels are unlocked.
		if (levels.GetScreenRect().Contains(position) && !onTimeclick && ((Component)lockTex3).gameObject.activeInHierarchy)
		{	
			GoogleIAB.purchaseProduct("com.calvivia.hillclimbtransport3d.unlockalltrucksandlevels","payload that gets stored and returned");
			onTimeclick=true;
		}
		
	}
	
	/// <summary>
	/// Hides each lock whose product is already recorded; a flag counts only when it is stored as
	/// the exact string "true". Each test also requires the lock field to be set, so nothing
	/// happens before Start has found the textures. Example: with all six truck flags true and
	/// LevelsUnlocked at 14, lock 2 is hidden and lock 3 stays. At 15 or more, both are hidden.
	/// </summary>
	void checkLocks()
	{
		
		
		if (PlayerPrefs.GetString("NoAds")=="true" && lockTex1) {
			((Component)lockTex1).gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck3UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck4UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck5UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck6UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck7UnLocked)=="true" && lockTex2) {
			((Component)lockTex2).gameObject.SetActive(false);
		}
		
		
		
		if ((PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=15) && PlayerPrefs.GetString(gameEnum.Truck2UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck3UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck4UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck5UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck6UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck7UnLocked)=="true" && lockTex3)
		{
			((Component)lockTex3).gameObject.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// Clears onTimeclick, writes the purchased product's flags and hides its lock. The bundle
	/// stores 17 unlocked levels, which passes the 15-level test in checkLocks. The final
	/// checkLocks call then re-tests every lock, so buying the bundle also hides the trucks-only
	/// lock, because its six truck flags are now set.
	/// </summary>
	void purchaseSucceededEvent(GooglePurchase purchase)
	{
		
		
		onTimeclick=false;
		
		if(purchase.productId == "com.calvivia.hillclimbtransport3d.noads")
		{
			PlayerPrefs.SetString("NoAds", "true");
			((Component)lockTex1).gameObject.SetActive(false);
		}
		
		if(purchase.productId == "com.calvivia.hillclimbtransport3d.unlockalltrucks")
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck6UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck7UnLocked, "true");
			((Component)lockTex2).gameObject.SetActive(false);
			print("kk 444unlocking all from store");
		}
		
		if(purchase.productId == "com.calvivia.hillclimbtransport3d.unlockalltrucksandlevels")
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 17);
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck6UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Truck7UnLocked, "true");
			((Component)lockTex3).gameObject.SetActive(false);
			print("kk333 unlocking all from store");
		}
		checkLocks();
	}
	
	/// <summary>
	/// Only releases the purchase guard so the buttons work again. Both arguments are ignored and
	/// no flags change.
	/// </summary>
	void purchaseFailedEvent(string error, int errr)
	{
		
		
		onTimeclick=false;
	
	}
	
	
	
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	/// <summary>
	/// Restores earlier purchases by writing, for each owned product, the same flags the success
	/// handler writes. It does not touch the locks directly; the single checkLocks call after the
	/// loop hides them. Unrecognised product ids are skipped, and an empty purchase list changes
	/// nothing.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		// Logs both counts and dumps both lists; only the purchases list affects the flags.
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		// Check for previous purchases
		foreach (GooglePurchase current in purchases) {
			
			
			
			if(current.productId == "com.calvivia.hillclimbtransport3d.noads")
			{
				
				PlayerPrefs.SetString("NoAds", "true");        
			}
			
			
			if(current.productId == "com.calvivia.hillclimbtransport3d.unlockalltrucks")
			{
				PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck6UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck7UnLocked, "true");
				print("kk22 unlocking all from store");
			}
			
			if(current.productId == "com.calvivia.hillclimbtransport3d.unlockalltrucksandlevels")
			{
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 17);
				PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck6UnLocked, "true");
				PlayerPrefs.SetString(gameEnum.Truck7UnLocked, "true");
				
				print("kk 1unlocking all from store");
			}
			
			
		}
		
		
		
		checkLocks();
	}
	
	
	
	
}
