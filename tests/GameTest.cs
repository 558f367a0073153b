using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game through the example host, as a player would: its scenes, frames and commands.
/// Every test ends with no exception thrown by a script.
/// </summary>
public abstract class GameTest : IDisposable
{
	/// <summary>The game's statics as a fresh run has them.</summary>
	protected GameTest()
	{
		GoogleIAB.clearPaidForTest();
		selectedBikeData.selectedbike = "truck1";
		SelectCar.clickCount = 0;
	}

	public void Dispose() { Assert.Empty(EngineHost.Errors); }

	protected static void Start(string scene) { Host.Start(scene); }

	protected static void Run(params string[] commands) { foreach (string c in commands) Host.Run(c); }

	protected static string Scene { get { return Application.loadedLevelName; } }

	protected static GameObject Obj(string name) { return EngineHost.FindAny(name); }

	protected static string At(GUITexture g)
	{
		Vector2 c = g.GetScreenRect().center;
		return FormattableString.Invariant($"{c.x} {c.y}");
	}

	protected static void Click(string guiTexture) { Run("click " + At(Obj(guiTexture).guiTexture)); }

	/// <summary>Level n with its goods loaded, reached from the level page as the game readies it.</summary>
	protected static JControlledCar Level(int n)
	{
		Start("steeringselection");
		Run("wait 0.05", "tap steeringnext", "tap backboardbig1");
		if (n > 1)
		{
			selectlevel.goodscount = selectlevel.maxgoods[n - 1];
			selectlevel.kkcurrentlevel = n;
			Application.LoadLevel("LEVEL" + n);
			Run("wait 0.05");
		}
		return Obj("Truck").GetComponent<JControlledCar>();
	}

	/// <summary>A finger kept on the GUITexture for that many frames, not yet lifted.</summary>
	protected static void Hold(string guiTexture, int frames)
	{
		Vector2 at = Obj(guiTexture).guiTexture.GetScreenRect().center;
		for (int i = 0; i < frames; i++)
		{
			EngineHost.SetTouches(new Touch { fingerId = 1, position = at, phase = i == 0 ? TouchPhase.Began : TouchPhase.Stationary });
			Host.Frame();
		}
	}

	protected static WheelCollider Wheel(string name) { return Obj(name).GetComponent<WheelCollider>(); }
}
