/*
 * Drives level 1 through the game host with held touches, swipes, key presses and collision hits,
 * then checks the truck's gears, driven wheels, steering, camera and the level's outcome. Each
 * test starts from Level, which returns the truck's JControlledCar, and reads wheel colliders and
 * scene objects by name. Commands run in order, so each assertion sees the state left by every
 * command before it.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : GameTest
{
	[Fact]
	public void HoldingTheAcceleratorDrivesTheBackWheelsAndTheBoxShiftsWithRpm()
	{
		// Three held frames leave the box in gear 0. Only the back wheels get torque, negative
		// here, and the sign flips once reverse is chosen below.
		JControlledCar car = Level(1);
		Hold("accelerator", 3);
		Assert.Equal(0, car.CurrentGear);
		Assert.True(Wheel("wheelBL").motorTorque < 0);
		Assert.Equal(0, Wheel("wheelFL").motorTorque);

		// A plain touch on the shifter is no swipe.
		Run("touch 660 140 0.1");
		Assert.False(changetexture.swipegear);

		// Reverse with the wheels turning fast: up from gear 0 through the table.
		Run("swipe 660 200 660 60", "rpm 3000");
		Assert.True(changetexture.swipegear);
		Assert.True(Obj("CameraReverse").activeSelf);
		Hold("accelerator", 10);
		Assert.Equal(car.gearRatios.Length - 1, car.CurrentGear);
		Assert.True(Wheel("wheelBR").motorTorque > 0);

		// Wheels stopped: the motor idles under the shift-down rpm, so the box comes down to 1.
		Run("rpm 0");
		Hold("accelerator", 10);
		Assert.Equal(1, car.CurrentGear);
	}

	[Fact]
	public void KeyTSwitchesTheDrivenWheels()
	{
		JControlledCar car = Level(1);
		// From the level's start, the first key t gives Front, so only the front wheels get
		// torque. The second press gives All.
		Run("key t");
		Hold("accelerator", 2);
		Assert.Equal(JWheelType.Front, car.wheelDrive);
		Assert.NotEqual(0, Wheel("wheelFR").motorTorque);
		Assert.Equal(0, Wheel("wheelBR").motorTorque);
		Run("key t");
		Assert.Equal(JWheelType.All, car.wheelDrive);
	}

	[Fact]
	public void WithAutomaticOffTheKeysShiftAndTheBoxStaysPut()
	{
		JControlledCar car = Level(1);
		// Key g turns automatic off and the two page up presses leave gear 3. With rpm 0 and the
		// accelerator held, the box stays put where automatic would shift down, and page down
		// lowers it one step.
		Run("key g", "key page up", "key page up");
		Assert.False(car.automatic);
		Assert.Equal(3, car.CurrentGear);
		Run("rpm 0");
		Hold("accelerator", 3);
		Assert.Equal(3, car.CurrentGear);
		Run("key page down");
		Assert.Equal(2, car.CurrentGear);
	}

	[Fact]
	public void TurningTheSteeringWheelTurnsTheFrontWheels()
	{
		Level(1);
		// The wheel sits bottom left: from its top edge round to its right side.
		Run("swipe 200 280 330 160");
		// A positive steerAngle on the front-left wheel follows the clockwise drag, while the back
		// wheel keeps 0.
		Assert.True(Wheel("wheelFL").steerAngle > 0);
		Assert.Equal(0, Wheel("wheelBL").steerAngle);
	}

	[Fact]
	public void LosingEveryPieceOfGoodsFailsTheLevel()
	{
		Level(1);
		// goods1 hitting the platform twice is counted once, so goodscount drops by one from level
		// 1's maxgoods at index 0. The loop then loses every other piece.
		Run("hit goods1 platform", "hit goods1 platform");
		Assert.Equal(selectlevel.maxgoods[0] - 1, selectlevel.goodscount);
		for (int i = 2; i <= selectlevel.maxgoods[0]; i++) Run("hit goods" + i + " platform");
		Run("wait 0.1");
		Assert.True(Obj("levelfailpage").activeSelf);
		Assert.False(Obj("NewPlayareabtns").activeSelf);
		Assert.True(Obj("Menusounds").GetComponent<Menusounds>().lvlfailsnd.isPlaying);
	}

	[Fact]
	public void TheDestinationCompletesFailsOrWinsByGoodsAndLevel()
	{
		Level(1);
		Run("hit Destination");
		Assert.Equal("levelcomplete", Scene);

		Level(1);
		// Losing maxgoods - mingoods + 1 pieces leaves one under mingoods. For example, with 5 and
		// 3 it drops three and leaves 2, so the destination fails the level.
		for (int i = 1; i <= selectlevel.maxgoods[0] - selectlevel.mingoods[0] + 1; i++) Run("hit goods" + i + " platform");
		Run("hit Destination");
		Assert.Equal("levelfail", Scene);

		Level(10);
		// Level 10 at the destination goes to Gamewin instead of levelcomplete.
		Run("hit Destination");
		Assert.Equal("Gamewin", Scene);
	}

	[Fact]
	public void AnObstacleFailsTheLevelWithACrash()
	{
		Level(1);
		Run("hit obstacle");
		Assert.True(Obj("levelfailpage").activeSelf);
		Assert.True(Obj("Menusounds").GetComponent<Menusounds>().crashsnd.isPlaying);
	}

	[Fact]
	public void TheCameraButtonCyclesViewsOneAndThree()
	{
		Level(1);
		// The button at 50 690 sets camview to 3, and a second click sets it back to 1.
		Run("click 50 690", "wait 0.1");
		Assert.Equal(3, JControlledCar.camview);
		// View 3 puts the camera in the driver's seat.
		Assert.Equal(Obj("Driverposition").transform.position, Obj("Main Camera").transform.position);
		Run("click 50 690");
		Assert.Equal(1, JControlledCar.camview);
	}

	[Fact]
	public void TheGateOpensWhenTheTruckPasses()
	{
		Level(1);
		// Three seconds after the truck enters the gate collider, gaterod has turned to 330
		// degrees about z, compared to one decimal place.
		Run("hit gatecolider", "wait 3");
		Assert.Equal(330, Obj("gaterod").transform.eulerAngles.z, 1);
	}

	[Fact]
	public void GoodsFollowTheMouseWhenDragged()
	{
		Level(1);
		// from and to are screen points. The check passes when the drag brings goods1 within a
		// tenth of its starting distance from 900 500.
		Vector2 from = Camera.main.WorldToScreenPoint(Obj("goods1").transform.position), to = new Vector2(900, 500);
		Run("drag goods1 900 500");
		Vector2 at = Camera.main.WorldToScreenPoint(Obj("goods1").transform.position);
		// The camera follows the truck on after the drag, so the goods may lie a little off.
		Assert.True(Vector2.Distance(at, to) < Vector2.Distance(from, to) / 10);
	}

	[Fact]
	public void TheMapMarkerMovesWhileTheCameraIsInItsZone()
	{
		Level(1);
		// Main Camera entering maptrigger moves maptruck to a positive z.
		Run("hit maptrigger Main Camera");
		Assert.True(Obj("maptruck").transform.position.z > 0);
	}
}
