/*
 * Plays levels to a pass, fail or pause and checks where the screens lead: replay, home and next,
 * the pause screen's time and volume, level props, and the last level's score. FailLevelTwo
 * reaches the destination one piece short of the minimum, so the level-fail scene follows. Loading
 * learns its target from xmlSceneLoading.levelName, and selectlevel.goodscount is refilled to the
 * level's maxgoods for each fresh attempt.
 */
using UnityEngine;
using Xunit;

public class LevelScreenTests : GameTest
{
	static void FailLevelTwo()
	{
		Level(2);
		// Level set goodscount to maxgoods[1], so dropping maxgoods - mingoods + 1 pieces leaves
		// it just under mingoods[1].
		for (int i = 1; i <= selectlevel.maxgoods[1] - selectlevel.mingoods[1] + 1; i++) Run("hit goods" + i + " platform");
		Run("hit Destination", "wait 0.05");
	}

	[Fact]
	public void ReplaySendsTheLoadingSceneToTheSameLevel()
	{
		FailLevelTwo();
		Assert.Equal("levelfail", Scene);
		// Replay from the fail scene goes to Loading with levelName LEVEL2 and refills goodscount
		// to that level's maxgoods.
		Run("tap replaybtn");
		Assert.Equal("Loading", Scene);
		Assert.Equal("LEVEL2", xmlSceneLoading.levelName);
		Assert.Equal(selectlevel.maxgoods[1], selectlevel.goodscount);

		// The fail page inside the level replays the same way.
		Level(3);
		Run("hit obstacle");
		// Click taps the centre of the replay GUITexture's screen rect, and the wait lets the
		// scene load.
		Click("replay");
		Run("wait 0.05");
		Assert.Equal("Loading", Scene);
		Assert.Equal("LEVEL3", xmlSceneLoading.levelName);
	}

	[Fact]
	public void TheFailPageHomeButtonGoesToTheMenu()
	{
		Level(1);
		Run("hit road_DeadPoint");
		Click("homebtn");
		Run("wait 0.05");
		Assert.Equal("menu", Scene);
		// Coming home from a failed level must leave timeScale back at 1.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NextGoesThroughTheTruckRowAndLoadingToTheNextLevel()
	{
		Level(1);
		// nextbtn opens TruckSelection with goodscount already at level 2's maxgoods. Picking
		// truck1 goes through Loading to LEVEL2 and sets currentlevel to 2.
		Run("hit Destination", "tap nextbtn");
		Assert.Equal("TruckSelection", Scene);
		Assert.Equal(selectlevel.maxgoods[1], selectlevel.goodscount);
		Run("tap truck1");
		Assert.Equal("Loading", Scene);
		Run("wait 0.05");
		Assert.Equal("LEVEL2", Scene);
		Assert.Equal(2, JControlledCar.currentlevel);
	}

	[Fact]
	public void AStonehitterDropsItsStone()
	{
		Level(3);
		Assert.False(Obj("fallingston1").activeSelf);
		// The hit activates fallingston1 alone and removes the hitter, so Obj finds nothing.
		Run("hit stonehitter1");
		Assert.True(Obj("fallingston1").activeSelf);
		Assert.False(Obj("fallingston").activeSelf);
		Assert.Null(Obj("stonehitter1"));
	}

	[Fact]
	public void TheFirstPauseFreezesTimeAndHidesThePedals()
	{
		Level(1);
		Click("pause");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Obj("NewPlayareabtns").activeSelf);
		Assert.True(Obj("pausescreen").activeSelf);
		// With timeScale 0, Time.time does not move across the half-second wait.
		float frozen = Time.time;
		Run("wait 0.5");
		Assert.Equal(frozen, Time.time);
	}

	[Fact]
	public void ResumingRestoresTheVolumeUnlessTheSavedSettingIsMuted()
	{
		Level(1);
		Click("pause");
		Run("wait 0.05");
		Click("pauseclose");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Obj("NewPlayareabtns").activeSelf);
		Assert.False(Obj("pausescreen").activeSelf);

		// With muteon saved as true, closing the pause leaves volume at 0 instead of 1.
		PlayerPrefs.SetString("muteon", "true");
		Click("pause");
		Run("wait 0.05");
		Click("pauseclose");
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void PauseResetReloadsTheLevelWithItsGoods()
	{
		Level(1);
		Run("hit goods1 platform");
		Click("pause");
		Run("wait 0.05");
		// Reset reloads LEVEL1 with goodscount refilled, though one piece was lost, and timeScale
		// back at 1.
		Click("pausereset");
		Run("wait 0.05");
		Assert.Equal("LEVEL1", Scene);
		Assert.Equal(selectlevel.maxgoods[0], selectlevel.goodscount);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void APathSegmentReachingTheTriggerReturnsToItsOwnStart()
	{
		Level(1);
		// Both segments start at z 199. After their trigger hits, path1 returns to 100 and path2
		// to 150, each to its own start.
		Obj("final_path1").transform.position = new Vector3(0, 0, 199);
		Obj("final_path2").transform.position = new Vector3(0, 0, 199);
		Run("hit pathtrigger final_path1", "hit pathtrigger final_path2");
		Assert.Equal(100, Obj("final_path1").transform.position.z);
		Assert.Equal(150, Obj("final_path2").transform.position.z);
	}

	[Fact]
	public void FinishingTheLastLevelAtThirtySecondsScoresTheMiddleBand()
	{
		Level(10);
		// After the 30.3 s wait the recorded time is 30. The Gamewin texts show 200 for both score
		// and bonus, with a leading space.
		Run("wait 30.3", "hit Destination", "wait 0.05");
		Assert.Equal(30, JControlledCar.timeseconds);
		Assert.Equal("Gamewin", Scene);
		Assert.Equal(" 200", Obj("lvlscoreDisp").GetComponent<TextMesh>().text);
		Assert.Equal(" 200", Obj("BonusDisp").GetComponent<TextMesh>().text);
	}
}
