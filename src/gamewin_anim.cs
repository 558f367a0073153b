/*
 * Plays the level-won screen. Five objects first snap invisible at 6x scale, then each eases into
 * place with a staggered delay: the title at 0.5 s, then the other buttons from 0.9 s to 2.1 s.
 * showRating turns the run time and goods count into points, which are added to the saved total
 * Score and displayed. After that, achievements are unlocked from saved progress and the total is
 * submitted to the leaderboard.
 */
using UnityEngine;
using System;

public class gamewin_anim : MonoBehaviour {
	public GameObject homebtn;
	public GameObject moregamesbtn;
	public GameObject leaderboardbtn;
	public GameObject achivementsbtn;
	public GameObject gamewin_title;
	public TextMesh scoreDisp;
	public TextMesh BonusDisp;
	public TextMesh lvlscoreDisp;
	public TextMesh goodsscoreDisp;
	private int  unlocklevel;
	private float _totalSecs;
	private int goodsscore,levelscore,timebonus;
	// Use this for initialization
	void Start () {
		anim();
	}
	void anim(){
		// Zero-time tweens set the starting state of alpha 0 and scale 6 before the delayed tweens
		// below take effect.
		iTween.FadeTo(homebtn,iTween.Hash("alpha",0,"time",0,"delay",0));
		iTween.ScaleTo(homebtn,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
		
		iTween.FadeTo(moregamesbtn,iTween.Hash("alpha",0,"time",0,"delay",0));
		iTween.ScaleTo(moregamesbtn,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
		
		iTween.FadeTo(leaderboardbtn,iTween.Hash("alpha",0,"time",0,"delay",0));
		iTween.ScaleTo(leaderboardbtn,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
		
		iTween.FadeTo(achivementsbtn,iTween.Hash("alpha",0,"time",0,"delay",0));
		iTween.ScaleTo(achivementsbtn,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
		
		iTween.FadeTo(gamewin_title,iTween.Hash("alpha",0,"time",0,"delay",0));
		iTween.ScaleTo(gamewin_title,iTween.Hash("x",6,"y",6,"time",0,"delay",0));
//moving
		iTween.MoveTo(homebtn,iTween.Hash("y",-0.9269445, "time",0.3,"delay",0.9,"easeType","easeOutCubic"));//for moving
		iTween.ScaleTo(homebtn,iTween.Hash("x",1,"y",1,"time",0.3,"delay",0.9,"easetype","easeOutSine","islocal",true));//for scaling
		iTween.FadeTo(homebtn,iTween.Hash("alpha",1,"time",0.1,"delay",0.9));//for fade in
		
		iTween.MoveTo(moregamesbtn,iTween.Hash("y",-0.9215408, "time",0.3,"delay",1.3,"easeType","easeOutCubic"));
		iTween.ScaleTo(moregamesbtn,iTween.Hash("x",1,"y",1,"time",0.3,"delay",1.3,"easetype","easeOutSine","islocal",true));
		iTween.FadeTo(moregamesbtn,iTween.Hash("alpha",1,"time",0.1,"delay",1.3));
			
		iTween.MoveTo(leaderboardbtn,iTween.Hash("y",3.275389, "time",0.3,"delay",1.7,"easeType","easeOutCubic"));
		// The two top buttons settle at 1.4x local scale, while the others return to 1x.
		iTween.ScaleTo(leaderboardbtn,iTween.Hash("x",1.4,"y",1.4,"time",0.3,"delay",1.7,"easetype","easeOutSine","islocal",true));
		iTween.FadeTo(leaderboardbtn,iTween.Hash("alpha",1,"time",0.1,"delay",1.7));

		iTween.MoveTo(achivementsbtn,iTween.Hash("y",3.277624, "time",0.3,"delay",2.1,"easeType","easeOutCubic"));
		iTween.ScaleTo(achivementsbtn,iTween.Hash("x",1.4,"y",1.4,"time",0.3,"delay",2.1,"easetype","easeOutSine","islocal",true));
		iTween.FadeTo(achivementsbtn,iTween.Hash("alpha",1,"time",0.1,"delay",2.1));

		iTween.MoveTo(gamewin_title,iTween.Hash("y",3.202225, "time",0.3,"delay",0.5,"easeType","easeOutCubic"));
		iTween.ScaleTo(gamewin_title,iTween.Hash("x",1,"y",1,"time",0.3,"delay",0.5,"easetype","easeOutSine","islocal",true));
		iTween.FadeTo(gamewin_title,iTween.Hash("alpha",1,"time",0.1,"delay",0.5));
		// Must run before the Score update, because levelscore, timebonus and goodsscore stay 0
		// until it sets them.
		showRating ();
		// Score accumulates across wins. Example: 45 s and 3 goods give 200 + 200 + 300, so 700 is
		// added to the stored total.
		PlayerPrefs.SetInt (gameEnum.Score, PlayerPrefs.GetInt (gameEnum.Score) + levelscore + timebonus + goodsscore);// highscore.....
		lvlscoreDisp.text = " " + levelscore;
		goodsscoreDisp.text = " " + goodsscore;
		BonusDisp.text = " " + timebonus;
		scoreDisp.text = " " + PlayerPrefs.GetInt(gameEnum.Score);
			
		/* for unlocking the next level in levell manu....*/
		unlocklevel = JControlledCar.currentlevel;
		unlocklevel++;
		// Only exact matches unlock anything, and only one per call, because the checks form an
		// else-if chain on LevelsUnlocked values 1, 5, 8 and 10.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)==1){
			BribeviaAdsManager.Instance.UnlockAchievement(GSConfig.ACH_1);
		}else if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)==5){
			BribeviaAdsManager.Instance.UnlockAchievement(GSConfig.ACH_2);
		}else if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)==8){
			BribeviaAdsManager.Instance.UnlockAchievement(GSConfig.ACH_3);
		}else if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)==10){
			BribeviaAdsManager.Instance.UnlockAchievement(GSConfig.ACH_5);
		}
		// The truck flags are stored as strings, and each must equal "true" exactly.
		if(PlayerPrefs.GetString(gameEnum.Truck2UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck3UnLocked)=="true"
		   && PlayerPrefs.GetString(gameEnum.Truck4UnLocked)=="true" && PlayerPrefs.GetString(gameEnum.Truck5UnLocked)=="true"){
			BribeviaAdsManager.Instance.UnlockAchievement(GSConfig.ACH_4);
		}
		// Submits the cumulative total, not this level's points.
		BribeviaAdsManager.Instance.SubmitScore(AdIDs.LeaderBoardID, PlayerPrefs.GetInt(gameEnum.Score));
		GSConfig.checkAchievments ();
			
	}
	void showRating (){
		// The absolute value keeps a negative timer reading in the same time bands.
		_totalSecs = Math.Abs(JControlledCar.timeseconds);
		print ("min 1 obj there=="+selectlevel.goodscount+"=bonus X 100=");
		// Each collected goods item is worth 100 points.
		goodsscore = selectlevel.goodscount * 100;
		
		
		// Under 30 s scores 500 plus 500 bonus, 30 to 120 s gives 200 plus 200, over 120 s gives
		// 100 plus 100.
		if (_totalSecs >= 30 && _totalSecs <= 120) {
			levelscore = 200;
			timebonus = 200;
			
		} else if (_totalSecs > 120) {
			levelscore = 100;
			timebonus = 100;
		} else if (_totalSecs < 30) {
			levelscore = 500;
			timebonus = 500;
		}
		
	}
}
