/*
 * Runs the in-app store screen. On start it hides the buy buttons for products already recorded in
 * PlayerPrefs, then plays staggered iTween entrance animations for the title, buttons and
 * backgrounds. It also starts Google Play billing through Prime31 and subscribes purchase and
 * inventory handlers. Both a successful purchase and a successful inventory query write unlock
 * flags into PlayerPrefs by product id and then call checkLocks, so PlayerPrefs is the state
 * linking billing results to button visibility. Handlers are added in Start and removed in
 * OnDisable.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class store_anim : MonoBehaviour {
	
	/// <summary>
	/// buybtn, buybtn1 and buybtn2 are the buttons for the three products handled below: the no-ads
	/// id, the all-trucks id and the trucks-and-levels id. Each one is hidden once its flags are in
	/// PlayerPrefs.
	/// </summary>
	public GameObject homebtn,moregamesbtn,buybtn,buybtn1,buybtn2;
	
	/// <summary>
	/// These objects only take part in the entrance animation in anim; no purchase logic hides
	/// them.
	/// </summary>
	public GameObject store_title,noaddsbg,noaddsbg1,noaddsbg2;
	
	void callingadd(){
		}
	// Use this for initialization
	void Start () {
		// checkLocks must run before the animations because BuyButtonsAnim only tweens buttons
		// still active in the hierarchy, so a button hidden for an earlier purchase gets no
		// entrance tween and no click sound.
		checkLocks();
		anim();
		BuyButtonsAnim();
		Invoke("callingadd",3.2f);
		
		
		
		
	 //    İf you can't find a dedicated public key go to your google developer console dashboard at https://play.google.com/apps/publish/
	// // then go under services & apis and you can find your key in the "Licensing & In-app Billing" section.
	// "Your App's public key goes here"

	//  restore purchases from play store and google from your game libary
	//  Set Google Play app's in (Main Menu -> Windows -> Google IAB) 
	
	
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY"; // put your key here...
 		// Billing is started before the handlers are attached. GoogleIABManager's events are
 		// static and outlive this object, which is why OnDisable removes every handler again.
 		GoogleIAB.init( key );
		
		
	
		// Listen to all events for illustration purposes
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
	
		// Inventory results restore purchases already owned by the account on this device. They
		// are handled in queryInventorySucceededEvent.
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;  
		
		
	}
	
	
	
	/// <summary>
	/// Removes the same four handlers that Start added. Without this, the static events would keep
	/// calling into this store object and its button references after it is disabled or destroyed.
	/// </summary>
	void OnDisable()
	{
		// Remove all event handlers
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}
	
	
	//shows purchase sucess...also used to restore purchase what are all bought for once in the same device by same account
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		// Product ids are matched by exact string. An unmatched id passes all three checks without
		// effect, and only checkLocks runs.
		if(purchase.productId=="com.calvivia.hillclimbtransporter2.noads"){
			PlayerPrefs.SetString("NoAds","true");
			// The button is hidden at once; checkLocks at the end repeats the same test using
			// PlayerPrefs.
			buybtn.gameObject.SetActive(false);
		} 
		
		// Sets the six truck flags for trucks 2 to 7. checkLocks needs all six to be "true" before
		// it hides buybtn1.
		if(purchase.productId=="com.calvivia.hillclimbtransporter2.unlockalltrucks"){
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck6UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck7UnLocked,"true");
			
			
			buybtn1.gameObject.SetActive(false);
			
				print("kk 444unlocking all from store");
		}
		
		if(purchase.productId=="com.calvivia.hillclimbtransporter2.alltrucksandlevels"){
			// Stores 17 in LevelsUnlocked. checkLocks hides buybtn2 when this value is 15 or more
			// and all six truck flags are set, so 17 passes. Because the same truck flags are set,
			// buybtn1 is hidden as well.
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,17);
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck6UnLocked,"true");
			PlayerPrefs.SetString(gameEnum.Truck7UnLocked,"true");
			
			
			buybtn2.gameObject.SetActive(false);
			print("kk333 unlocking all from store");
			
		}
		// Recomputes every button's visibility from PlayerPrefs. For example, after the
		// trucks-and-levels purchase both buybtn1 and buybtn2 end up hidden.
		checkLocks();
	}
	
	//shows purchase fail
	void purchaseFailedEvent( string error, int  err)
	{
	}
	
	/// <summary>
	/// A failed query writes nothing, so every button keeps whatever visibility checkLocks last
	/// gave it.
	/// </summary>
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	//query for purchase....
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log(string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ));
		Prime31.Utils.logObject(skus);
		
		// Uses the same id-to-flag mapping as purchaseSucceededEvent but leaves the buttons alone;
		// checkLocks after the loop decides visibility. An empty list writes nothing, and a
		// repeated id just sets the same values again.
		foreach(GooglePurchase purchase in purchases)
		{
			
			if(purchase.productId=="com.calvivia.hillclimbtransporter2.noads"){
				PlayerPrefs.SetString("NoAds","true");
			}
			if(purchase.productId=="com.calvivia.hillclimbtransporter2.unlockalltrucks"){
					PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
					PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
					PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
					PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
					PlayerPrefs.SetString(gameEnum.Truck6UnLocked,"true");
					PlayerPrefs.SetString(gameEnum.Truck7UnLocked,"true");
				
					print("kk22 unlocking all from store");
			}
			if(purchase.productId=="com.calvivia.hillclimbtransporter2.alltrucksandlevels"){
					PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,17);
					PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
					PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
					PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
					PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
					PlayerPrefs.SetString(gameEnum.Truck6UnLocked,"true");
					PlayerPrefs.SetString(gameEnum.Truck7UnLocked,"true");
				
					print("kk 1unlocking all from store");
				}
			
		}
		
		checkLocks();
	} 
		
		

		/// <summary>
		/// GetString returns an empty string for a missing key and GetInt returns 0, so a fresh
		/// install counts as nothing bought and every button stays. Each button is tested before
		/// use, so an unassigned or destroyed button is skipped.
		/// </summary>
		void checkLocks(){//check the purchases...if u or ur friend buy it already or not
			if (PlayerPrefs.GetString("NoAds")=="true"){
				if(buybtn){
					buybtn.gameObject.SetActive(false);
				}
			}
			// All six truck flags must be "true"; if any one is missing, buybtn1 stays visible.
			if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked)=="true" &&  PlayerPrefs.GetString(gameEnum.Truck3UnLocked)=="true" &&  PlayerPrefs.GetString(gameEnum.Truck4UnLocked)=="true" &&  PlayerPrefs.GetString(gameEnum.Truck5UnLocked)=="true" &&  PlayerPrefs.GetString(gameEnum.Truck6UnLocked)=="true" &&  PlayerPrefs.GetString(gameEnum.Truck7UnLocked)=="true"){
				
				if(buybtn1){
					buybtn1.gameObject.SetActive(false);
				}
				
			}
			// Example: with all trucks unlocked and LevelsUnlocked at 14, buybtn2 stays visible;
			// at 15 or more it is hidden.
			if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=15 && PlayerPrefs.GetString(gameEnum.Truck2UnLocked)=="true" &&  PlayerPrefs.GetString(gameEnum.Truck3UnLocked)=="true" &&  PlayerPrefs.GetString(gameEnum.Truck4UnLocked)=="true" &&  PlayerPrefs.GetString(gameEnum.Truck5UnLocked)=="true" &&  
				PlayerPrefs.GetString(gameEnum.Truck6UnLocked)=="true" &&  PlayerPrefs.GetString(gameEnum.Truck7UnLocked)=="true"){
				
				if(buybtn2){
					buybtn2.gameObject.SetActive(false);
				}
				
				}
			
		}
		


	/// <summary>
	/// iTween calls this by name through onComplete, with OnCompleteTarget set to this gameObject.
	/// Renaming the method would silence the sound without any compile error.
	/// </summary>
	void btnsnd(){
		Menusounds.mee.btnsndplay();
	}
	void titlesnd(){
		Menusounds.mee.titlesndplay();
	}
	
	
	/// <summary>
	/// Each visible buy button is first made invisible at scale 6. After its delay of 0.9, 1.3 or
	/// 1.5 s, it moves to a fixed y and shrinks to scale 1 over 0.3 s, then fades in over 0.1 s and
	/// plays the button sound when the fade ends.
	/// </summary>
	void BuyButtonsAnim(){
		
		if(buybtn.activeInHierarchy){
			 iTween.FadeTo(buybtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
             iTween.ScaleTo(buybtn,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
			
			 // Only y is given, so the button keeps its x and z while sliding.
			 iTween.MoveTo(buybtn, iTween.Hash( "y", -0.5143514 , "time",0.3, "delay", .9, "easeType", "easeOutCubic"));
             iTween.ScaleTo(buybtn,iTween.Hash("x",1,"y",1,"time",.3,"delay",.9,"easetype","easeOutSine","islocal",true));
             iTween.FadeTo(buybtn, iTween.Hash("alpha", 1, "time", .1, "delay", .9,"onComplete", "btnsnd", "OnCompleteTarget",gameObject));
			
		}
		
		if(buybtn1.activeInHierarchy){
			 iTween.FadeTo(buybtn1, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
             iTween.ScaleTo(buybtn1,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
			
			 iTween.MoveTo(buybtn1, iTween.Hash( "y", -0.5458941, "time",.3, "delay", 1.3, "easeType", "easeOutCubic"));
             iTween.ScaleTo(buybtn1,iTween.Hash("x",1,"y",1,"time",.3,"delay",1.3,"easetype","easeOutSine","islocal",true));
             iTween.FadeTo(buybtn1, iTween.Hash("alpha", 1, "time", .1, "delay", 1.3,"onComplete", "btnsnd", "OnCompleteTarget",gameObject));

			
		}
		
		
		if(buybtn2.activeInHierarchy){
			 iTween.FadeTo(buybtn2, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
             iTween.ScaleTo(buybtn2,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
			
			 iTween.MoveTo(buybtn2, iTween.Hash( "y", -0.548445 , "time",.3, "delay", 1.5, "easeType", "easeOutCubic"));
             iTween.ScaleTo(buybtn2,iTween.Hash("x",1,"y",1,"time",.3,"delay",1.5,"easetype","easeOutSine","islocal",true));
             iTween.FadeTo(buybtn2, iTween.Hash("alpha", 1, "time", .1, "delay", 1.5,"onComplete", "btnsnd", "OnCompleteTarget",gameObject));

			
		}
		
		
	}
	
	
	
	
	/// <summary>
	/// Sets every element to invisible at scale 6, then schedules the entrances: the title at 0.5
	/// s, the home button at 2.1 s and the more-games button at 2.5 s. The three backgrounds tilt
	/// from 2.9, 3.3 and 3.7 s and fade in at 3.0, 3.4 and 3.8 s.
	/// </summary>
	void anim(){
		
		
		
		// The object is activated before tweening, so it appears even if the scene has it
		// disabled.
		homebtn.SetActive(true);//starting appears
		//starting button appear start
		iTween.FadeTo(homebtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
             iTween.ScaleTo(homebtn,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
			//starting button appear ends
			
			iTween.FadeTo(noaddsbg2, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
             iTween.ScaleTo(noaddsbg2,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
			 
			 iTween.FadeTo(noaddsbg, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
             iTween.ScaleTo(noaddsbg,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
			 
			  iTween.FadeTo(noaddsbg1, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
             iTween.ScaleTo(noaddsbg1,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
		
		
		moregamesbtn.SetActive(true);//moregames
		//moregamesbtn appear start
			iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
             iTween.ScaleTo(moregamesbtn,iTween.Hash("x",6,"y",6,"time",0,"delay",0));

		
		store_title.SetActive(true);//starting store title
		//store title appear start
			iTween.FadeTo(store_title, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
             iTween.ScaleTo(store_title,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
		
		
		
		
		//starting button
		iTween.MoveTo(homebtn, iTween.Hash( "y", -1.509561 , "time",.3, "delay", 2.1, "easeType", "easeOutCubic"));
             iTween.ScaleTo(homebtn,iTween.Hash("x",1,"y",1,"time",.3,"delay",2.1,"easetype","easeOutSine","islocal",true));
             iTween.FadeTo(homebtn, iTween.Hash("alpha", 1, "time", .1, "delay", 2.1,"onComplete", "btnsnd", "OnCompleteTarget",gameObject));

		
		//moregamesbtn
		iTween.MoveTo(moregamesbtn, iTween.Hash( "y", -1.514159 , "time",.3, "delay", 2.5, "easeType", "easeOutCubic"));
             iTween.ScaleTo(moregamesbtn,iTween.Hash("x",1,"y",1,"time",.3,"delay",2.5,"easetype","easeOutSine","islocal",true));
             iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 1, "time", .1, "delay", 2.5,"onComplete", "btnsnd", "OnCompleteTarget",gameObject));

		
		
		
		//store title
		iTween.MoveTo(store_title, iTween.Hash( "y", 3.2, "time",.3, "delay", .5, "easeType", "easeOutCubic"));
             iTween.ScaleTo(store_title,iTween.Hash("x",1,"y",1,"time",.3,"delay",.5,"easetype","easeOutSine","islocal",true));
             // The title uses titlesnd instead of btnsnd, so it plays its own sound when its fade
             // finishes.
             iTween.FadeTo(store_title, iTween.Hash("alpha", 1, "time", .1, "delay", .5,"onComplete", "titlesnd", "OnCompleteTarget",gameObject));

		
		
		
		
		//No ADS BG
		iTween.RotateTo(noaddsbg, iTween.Hash("y",transform.rotation.eulerAngles.y - 5  , "time",.4,"delay",2.9,"easetype", iTween.EaseType.easeInOutSine));

              // The shrink to 0.8 runs from 0.5 s while alpha is still 0, so the background is
              // already at its final size when it fades in at 3 s.
              iTween.ScaleTo(noaddsbg,iTween.Hash("x",.8,"y",.8,"time",.3,"delay",.5,"easetype","easeOutSine","islocal",true));
             iTween.FadeTo(noaddsbg, iTween.Hash("alpha", 1, "time", .1, "delay",3));
		
		//No ADS BG1
		iTween.RotateTo(noaddsbg1, iTween.Hash("y",transform.rotation.eulerAngles.y - 5  , "time",.4,"delay",3.3,"easetype", iTween.EaseType.easeInOutSine));

              iTween.ScaleTo(noaddsbg1,iTween.Hash("x",.8,"y",.8,"time",.3,"delay",.5,"easetype","easeOutSine","islocal",true));
             iTween.FadeTo(noaddsbg1, iTween.Hash("alpha", 1, "time", .1, "delay",3.4));
		
		
		//No ADS BG2
		iTween.RotateTo(noaddsbg2, iTween.Hash("y",transform.rotation.eulerAngles.y, "time",.4,"delay",3.7,"easetype", iTween.EaseType.easeInOutSine));

              iTween.ScaleTo(noaddsbg2,iTween.Hash("x",.8,"y",.8,"time",.3,"delay",.5,"easetype","easeOutSine","islocal",true));
             iTween.FadeTo(noaddsbg2, iTween.Hash("alpha", 1, "time", .1, "delay",3.8));
		
		
	}
}
