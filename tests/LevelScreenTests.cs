using UnityEngine;
using Xunit;

public class LevelScreenTests : GameTest
{
	static void FailLevelTwo()
	{
		Level(2);
		for (int i = 1; i <= selectlevel.maxgoods[1] - selectlevel.mingoods[1] + 1; i++) Run("hit goods" + i + " platform");
		Run("hit Destination", "wait 0.05");
	}

	[Fact]
	public void ReplaySendsTheLoadingSceneToTheSameLevel()
	{
		FailLevelTwo();
		Assert.Equal("levelfail", Scene);
		Run("tap replaybtn");
		Assert.Equal("Loading", Scene);
		Assert.Equal("LEVEL2", xmlSceneLoading.levelName);
		Assert.Equal(selectlevel.maxgoods[1], selectlevel.goodscount);

		// The fail page inside the level replays the same way.
		Level(3);
		Run("hit obstacle");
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
		Assert.Equal(1, Time.timeScale);
	}
}
