/*
 * Runs one action per mouse click, chosen by the clicked object's name: loading a scene, calling
 * the shared ads manager, toggling the steering or mute sprite, or starting a store purchase. The
 * next and replay buttons first fill the static selectlevel state (goods count, time limit, level
 * number and name) from per-level arrays. They then load a scene, which reads that state. Names
 * that match no case do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Onbtnclick : MonoBehaviour {
	 

	private int nextlevel;

	// Use this for initialization
	void Start () {
		// The level is copied once here, so a click before Start would see zero; nextbtn then
		// counts up from it.
		nextlevel = JControlledCar.currentlevel;

	}
	void OnMouseDown()
	{
		print("settingsb=====tn");
		switch (gameObject.name) {
		case "facebookBTN":
			((BribeviaReadXML)BribeviaAdsManager.Instance).FBShare();
			break;

		case "achivementbtn":
			((BribeviaReadXML)BribeviaAdsManager.Instance).ShowAchievements();
			break;
			
		case "leaderboardbtn":
			((BribeviaReadXML)BribeviaAdsManager.Instance).ShowLeaderBoard(AdIDs.LeaderBoardID);
		    break;
		
		case "moregamesbtn":
			BribeviaAdsManager.Instance.ShowMoreGames();
			break;


		case "steeringnext":
			Application.LoadLevel ("levelselectionpage");
		break;	

	
		case "steeringbtn":
			// mee is only set in Steersetting.Start, so that object must already be live in this
			// scene.
			Steersetting.mee.ChangeTheDamnSprite();
		    break;

		case "mutebtn":
			mute_sprite.mee.ChangeTheDamnSprite();
			break;



		case "campos":
			print("camposcamposcampos");
			
			
			break;


		case "playbtn":
			Application.LoadLevel ("steeringselection");
			break;


		case "settingsbtn":
			Application.LoadLevel ("settingsnew");
			break;

		case "storebtn":
			Application.LoadLevel ("Store");
			break;
						
		case "homebtn":
			// Clears the failure flag so the menu and the next run do not start in a failed state.
			JControlledCar.levelfail = false;
			print ("you clicked on homebtn");
			Application.LoadLevel ("menu");
			break;

		case "backboardbig1":
			Application.LoadLevel ("LEVEL1");

			
			break;

		case "nextbtn":

			JControlledCar.levelfail = false;
			// Levels are numbered from 1 and the arrays from 0; for example, from level 3
			// nextlevel becomes 4 and reads maxgoods[3] and kkmaxtimearr[3], with scene name
			// "LEVEL4".
			nextlevel++;

			selectlevel.goodscount =  selectlevel.maxgoods[nextlevel-1];
			selectlevel.kkmaxtime = selectlevel.kkmaxtimearr[nextlevel-1];
			xmlSceneLoading.levelName = "LEVEL" + (nextlevel);
			selectlevel.kkcurrentlevel = nextlevel;
			selectlevel.kklevelname = xmlSceneLoading.levelName;
			Application.LoadLevel("TruckSelection");

			break;

		case "replaybtn":
			print("kk herere");
			JControlledCar.levelfail = false;
			// Refills the goods count to the level's full amount; for example, level 2 reads
			// maxgoods[1].
			selectlevel.goodscount =  selectlevel.maxgoods[selectlevel.kkcurrentlevel-1];
			print (selectlevel.goodscount+ "==again goods loaded in truck=level is="+selectlevel.kkcurrentlevel);
			selectlevel.kkmaxtime = selectlevel.kkmaxtimearr[selectlevel.kkcurrentlevel-1];
			xmlSceneLoading.levelName = "LEVEL" + JControlledCar.currentlevel;
			Application.LoadLevel ("Loading");
			break;

		case "buybtn":
			GoogleIAB.purchaseProduct("com.calvivia.hillclimbtransporter2.noads", "payload that gets stored and returned");
			break;

		case "buybtn1":
			GoogleIAB.purchaseProduct("com.calvivia.hillclimbtransporter2.unlockalltrucks", "payload that gets stored and returned");
			break;

		case "buybtn2":
			GoogleIAB.purchaseProduct("com.calvivia.hillclimbtransporter2.alltrucksandlevels", "payload that gets stored and returned");
			break;
		}

}

static Dictionary<string,int> scoreDict;

	}
