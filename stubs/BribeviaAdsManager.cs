// Stand-in for the studio's ads and social services manager (BribeviaMoreGames, BribeviaReadXML,
// BribeviaAdsManager, AdIDs, GSConfig): own code written from the game's calls. No ad, web view or
// social service is reached: each call logs what was asked, and unlocked achievements and submitted
// scores are kept on Instance, which is there in every scene.
using System.Collections.Generic;
using UnityEngine;

public class BribeviaMoreGames
{
	/// <summary>No web view is ever shown.</summary>
	public bool IsShowingWebview { get { return false; } }

	public void ShowMoreGames() { Debug.Log("ads stand-in: more games"); }
}

public class BribeviaReadXML : BribeviaMoreGames
{
	public void FBShare() { Debug.Log("ads stand-in: share"); }
	public void ShowAchievements() { Debug.Log("ads stand-in: achievements"); }
	public void ShowLeaderBoard(string id) { Debug.Log("ads stand-in: leaderboard " + id); }
}

public class BribeviaAdsManager : BribeviaReadXML
{
	public static readonly BribeviaAdsManager Instance = new BribeviaAdsManager();

	public readonly List<string> UnlockedAchievements = new List<string>();
	public readonly List<int> SubmittedScores = new List<int>();

	public void ShowAd(GameState state) { Debug.Log("ads stand-in: ad at " + state); }
	public void levelFailAdDelay() { Debug.Log("ads stand-in: level fail ad"); }

	public void UnlockAchievement(string id)
	{
		Debug.Log("ads stand-in: achievement " + id);
		UnlockedAchievements.Add(id);
	}

	public void SubmitScore(string leaderboardId, int score)
	{
		Debug.Log("ads stand-in: score " + score + " to " + leaderboardId);
		SubmittedScores.Add(score);
	}
}

public static class AdIDs
{
	public const string LeaderBoardID = "leaderboard";
}

public static class GSConfig
{
	public const string ACH_1 = "achievement1";
	public const string ACH_2 = "achievement2";
	public const string ACH_3 = "achievement3";
	public const string ACH_4 = "achievement4";
	public const string ACH_5 = "achievement5";

	public static void checkAchievments() { Debug.Log("ads stand-in: check achievements"); }
}
