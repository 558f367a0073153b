/*
 * Opens the store from the menu and taps its buy buttons with products marked paid or unpaid by
 * the test billing helpers. It then checks which buttons and locks remain and what each purchase
 * writes to PlayerPrefs. The constants are the product ids that the buy buttons are expected to
 * use. OpenStore waits four seconds after the store button before any tap.
 */
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	const string Trucks = "com.calvivia.hillclimbtransporter2.unlockalltrucks";
	const string Levels = "com.calvivia.hillclimbtransporter2.alltrucksandlevels";
	const string NoAds = "com.calvivia.hillclimbtransporter2.noads";

	static void OpenStore()
	{
		Start("menu");
		Run("tap storebtn", "wait 4");
	}

	[Fact]
	public void BuyingUnpaidLeavesEveryLockInPlace()
	{
		OpenStore();
		// With nothing marked paid, every tap and click leaves the buttons, locks and saved values
		// as they were.
		Run("tap buybtn", "tap buybtn1", "tap buybtn2", "wait 0.1");
		Click("Noads");
		Run("wait 0.1");
		Click("trucks");
		Run("wait 0.1");
		Assert.True(Obj("buybtn").activeSelf && Obj("buybtn1").activeSelf && Obj("buybtn2").activeSelf);
		Assert.True(Obj("lock1").activeSelf && Obj("lock2").activeSelf && Obj("lock3").activeSelf);
		Assert.Equal("", PlayerPrefs.GetString("NoAds"));
		Assert.Equal("", PlayerPrefs.GetString(gameEnum.Truck2UnLocked));
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void APaidProductUnlocksAndHidesItsButton()
	{
		OpenStore();
		// Paying for the trucks product hides only buybtn1, saves Truck7 as unlocked and clears
		// lock2.
		GoogleIAB.markPaidForTest(Trucks);
		Run("tap buybtn1", "wait 0.1");
		Assert.False(Obj("buybtn1").activeSelf);
		Assert.True(Obj("buybtn2").activeSelf);
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck7UnLocked));
		Assert.False(Obj("lock2").activeSelf);

		GoogleIAB.markPaidForTest(Levels);
		GoogleIAB.markPaidForTest(NoAds);
		Run("tap buybtn2", "tap buybtn", "wait 0.1");
		Assert.False(Obj("buybtn2").activeSelf);
		Assert.False(Obj("buybtn").activeSelf);
		// The levels product sets LevelsUnlocked to 17, and the no-ads product saves NoAds as
		// true.
		Assert.Equal(17, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString("NoAds"));

		// The unlocked trucks can now be picked.
		Application.LoadLevel("TruckSelection");
		Run("wait 0.05", "tap truck7");
		Assert.Equal("truck7", selectedBikeData.selectedbike);
	}

	[Fact]
	public void TheStorePageBuysNoAdsFromItsGuiButtons()
	{
		OpenStore();
		// This id differs from the NoAds constant. Marking it paid lets the Noads GUI button clear
		// lock1 while lock2 stays.
		GoogleIAB.markPaidForTest("com.calvivia.hillclimbtransport3d.noads");
		Click("Noads");
		Run("wait 0.1");
		Assert.False(Obj("lock1").activeSelf);
		Assert.True(Obj("lock2").activeSelf);
		Click("home");
		Run("wait 0.05");
		Assert.Equal("menu", Scene);
	}
}
