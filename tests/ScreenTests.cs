/*
 * Checks the screens outside the levels: the host's console loop, entrance tweens and sounds,
 * picking and paging trucks, the steering and mute settings saved in PlayerPrefs, and the win
 * screen's score. The first test swaps Console.In and Console.Out so Host.Main reads a script of
 * commands and its printed scene log can be checked. Both streams are restored in finally. The
 * other tests start a scene directly.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
	[Fact]
	public void TheExampleWalksFromTheMenuToLevelOne()
	{
		TextReader stdin = Console.In;
		TextWriter stdout = Console.Out;
		StringWriter output = new StringWriter();
		try
		{
			// Each line is one command, and show levelfailpage prints that object's active state.
			// The last printed line must be the LEVEL1 scene.
			Console.SetIn(new StringReader("tap playbtn\ntap steeringnext\ntap backboardbig1\nwait 1\nshow levelfailpage\n"));
			Console.SetOut(output);
			Host.Main(new string[0]);
		}
		finally
		{
			Console.SetIn(stdin);
			Console.SetOut(stdout);
		}
		string text = output.ToString();
		Assert.Contains("scene: steeringselection", text);
		Assert.Contains("scene: levelselectionpage", text);
		Assert.Contains("levelfailpage: active False", text);
		Assert.EndsWith("scene: LEVEL1" + Environment.NewLine, text);
	}

	[Fact]
	public void EntranceTweensSettleAndPlayTheirSounds()
	{
		Start("settingsnew");
		Run("wait 0.2");
		// At 0.2 s homebtn is still at its entrance scale of 6. By 2.7 s it has settled at 1,
		// mutebtn is at y -2.1 and the logo is fully opaque.
		Assert.Equal(6, Obj("homebtn").transform.localScale.x);
		Run("wait 2.5");
		Assert.Equal(1, Obj("homebtn").transform.localScale.x);
		Assert.Equal(-2.1f, Obj("mutebtn").transform.position.y, 3);
		Assert.Equal(1, Obj("logo").renderer.material.color.a);
		Menusounds sounds = Obj("Menusounds").GetComponent<Menusounds>();
		Assert.True(sounds.btnsnd.isPlaying && sounds.titlesnd.isPlaying);
	}

	[Fact]
	public void OnlyAnUnlockedTruckCanBePicked()
	{
		Start("TruckSelection");
		// truck3 starts locked, so the tap changes neither the scene nor the selection. Once its
		// PlayerPrefs key reads true, the same tap loads with truck3 picked.
		Run("wait 0.05", "tap truck3");
		Assert.Equal("TruckSelection", Scene);
		Assert.Equal("truck1", selectedBikeData.selectedbike);
		PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
		Run("tap truck3");
		Assert.Equal("Loading", Scene);
		Assert.Equal("truck3", selectedBikeData.selectedbike);
	}

	[Fact]
	public void TheTruckRowMovesAPageWithTheNextButton()
	{
		Start("TruckSelection");
		// The next button: x 1280/1.15, y 720/1.85 from the top, 85 pixels square.
		Run("click 1150 290", "wait 0.6");
		// Each page moves Bikes 30 units left, and prev moves it 30 back.
		Assert.Equal(-30, Obj("Bikes").transform.position.x, 3);

		// The scene's arrows: nxt at 928 288 and prev at 352 288 on the screen.
		Run("click 928 288", "wait 0.6");
		Assert.Equal(-60, Obj("Bikes").transform.position.x, 3);
		Run("click 352 288", "wait 0.6");
		Assert.Equal(-30, Obj("Bikes").transform.position.x, 3);
	}

	[Fact]
	public void TheSteeringButtonSwapsTheWheelSide()
	{
		Start("steeringselection");
		Run("wait 0.05");
		// The saved side starts as Right. The button switches it to Left, showing rightsteer and
		// hiding leftsteer.
		Assert.Equal("Right", PlayerPrefs.GetString(Steersetting.SteerSelection));
		Run("tap steeringbtn");
		Assert.Equal("Left", PlayerPrefs.GetString(Steersetting.SteerSelection));
		Assert.True(Obj("rightsteer").activeSelf);
		Assert.False(Obj("leftsteer").activeSelf);
	}

	[Fact]
	public void TheMuteButtonFlipsTheSavedSettingAndTheSprite()
	{
		Start("settingsnew");
		Run("wait 0.05", "tap mutebtn");
		Assert.Equal("true", PlayerPrefs.GetString("muteon"));
		Assert.Equal("soundoff", Obj("mutebtn").GetComponent<SpriteRenderer>().sprite.name);
		// Each tap flips muteon between the strings true and false, and the sprite between
		// soundoff and soundon.
		Run("tap mutebtn");
		Assert.Equal("false", PlayerPrefs.GetString("muteon"));
		Assert.Equal("soundon", Obj("mutebtn").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Theory]
	[InlineData(10, 500)]
	[InlineData(120, 200)]
	[InlineData(121, 100)]
	public void TheWinScreenScoresTheTimeBand(float seconds, int levelScore)
	{
		Start("menu");
		// Four goods score 400. The time bands give 500 at 10 s, 200 at 120 s and 100 at 121 s.
		// The saved and last submitted score is twice the level score plus goods, for example 2 *
		// 200 + 400 = 800.
		selectlevel.goodscount = 4;
		JControlledCar.timeseconds = seconds;
		Application.LoadLevel("Gamewin");
		Run("wait 0.05");
		Assert.Equal(" " + levelScore, Obj("lvlscoreDisp").GetComponent<TextMesh>().text);
		Assert.Equal(" 400", Obj("goodsscoreDisp").GetComponent<TextMesh>().text);
		Assert.Equal(2 * levelScore + 400, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(2 * levelScore + 400, BribeviaAdsManager.Instance.SubmittedScores[BribeviaAdsManager.Instance.SubmittedScores.Count - 1]);
	}
}
