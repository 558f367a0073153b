using UnityEngine;
using Xunit;

public class DrivingTests : GameTest
{
	[Fact]
	public void HoldingTheAcceleratorDrivesTheBackWheelsAndTheBoxShiftsWithRpm()
	{
		JControlledCar car = Level(1);
		Hold("accelerator", 3);
		Assert.Equal(0, car.CurrentGear);
		Assert.True(Wheel("wheelBL").motorTorque < 0);
		Assert.Equal(0, Wheel("wheelFL").motorTorque);

		// Reverse with the wheels turning fast: up from gear 0 through the table.
		changetexture.swipegear = true;
		Run("rpm 3000");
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
		Run("key t");
		Hold("accelerator", 2);
		Assert.Equal(JWheelType.Front, car.wheelDrive);
		Assert.NotEqual(0, Wheel("wheelFR").motorTorque);
		Assert.Equal(0, Wheel("wheelBR").motorTorque);
		Run("key t");
		Assert.Equal(JWheelType.All, car.wheelDrive);
	}

	[Fact]
	public void TurningTheSteeringWheelTurnsTheFrontWheels()
	{
		Level(1);
		// The wheel sits bottom left: from its top edge round to its right side.
		Run("swipe 200 280 330 160");
		Assert.True(Wheel("wheelFL").steerAngle > 0);
		Assert.Equal(0, Wheel("wheelBL").steerAngle);
	}

	[Fact]
	public void LosingEveryPieceOfGoodsFailsTheLevel()
	{
		Level(1);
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
		for (int i = 1; i <= selectlevel.maxgoods[0] - selectlevel.mingoods[0] + 1; i++) Run("hit goods" + i + " platform");
		Run("hit Destination");
		Assert.Equal("levelfail", Scene);

		Level(10);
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
		Run("click 50 690");
		Assert.Equal(3, JControlledCar.camview);
		Run("click 50 690");
		Assert.Equal(1, JControlledCar.camview);
	}

	[Fact]
	public void TheGateOpensWhenTheTruckPasses()
	{
		Level(1);
		Run("hit gatecolider", "wait 3");
		Assert.Equal(330, Obj("gaterod").transform.eulerAngles.z, 1);
	}
}
