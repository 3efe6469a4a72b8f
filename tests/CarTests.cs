using System;
using System.IO;
using UnityEngine;
using Xunit;
using static MenuTests;

public class CarTests {
	const string Right = "touch 740 40", Left = "touch 615 40", Up = "touch 178 40", Brake = "touch 58 40";
	const float Gravity = 9.81f * 0.02f;

	static Vector2 Velocity { get { return CurrentCar.GetComponent<Rigidbody2D>().velocity; } }

	// Level 1, its first frame run; touches set now steer from the next frame's step on.
	static void Level(params string[] commands) {
		Play("click Play", "run 2");
		Run(commands);
	}

	[Fact]
	public void ArrowsAreDrawnAndHeldByTheirZones() {
		Play("click Play", "run 1");
		var screen = Run("touch 740 1", "run 1");
		foreach (var arrow in new[] { "right", "left", "Up", "Brake" }) Assert.Contains("RepeatButton \"" + arrow + "\"", screen);
		Assert.NotNull(GUI.skin);
		Run("run 2");
		Assert.True(Velocity.x > 0);
	}

	[Fact]
	public void DrivingPushesAndBurnsFuelOnlyWhileHeld() {
		Play("click Play", "run 1", Right, "run 1");
		Assert.Equal(0, Velocity.x);
		Run("run 10");
		Assert.Equal(1, Velocity.x, 3);
		Assert.Equal(2.8f, CurrentCar.Fuel, 3);
		Run("release", "run 1");
		var fuel = CurrentCar.Fuel;
		Run("run 10");
		Assert.Equal(fuel, CurrentCar.Fuel);
	}

	[Fact]
	public void RightWinsOverLeftAndAFingerElsewhereHoldsNothing() {
		Level("touch 400 240", "run 5");
		Assert.Equal(0, Velocity.x);
		Assert.Equal(3, CurrentCar.Fuel);
		Run(Left, "run 5");
		var left = Velocity.x;
		Assert.True(left < 0);
		Run(Right, "run 5");
		Assert.True(Velocity.x > left);
	}

	[Fact]
	public void BrakeEasesXOnlyAndBurnsNoFuel() {
		Level(Right, "run 10", Up, "run 2", "release", Brake, "run 10");
		var velocity = Velocity;
		var fuel = CurrentCar.Fuel;
		Run("run 1");
		Assert.Equal(velocity.x * 0.9f, Velocity.x, 4);
		Assert.Equal(velocity.y - Gravity, Velocity.y, 4);
		Assert.Equal(fuel, CurrentCar.Fuel);
	}

	[Fact]
	public void UpJumpsOnlyFromTheFloorAndTheCarLands() {
		Level(Up, "run 2");
		Assert.Equal(5, Velocity.y);
		Run("release", "run 15");
		var vy = Velocity.y;
		Run(Up, "run 2");
		Assert.Equal(vy - 2 * Gravity, Velocity.y, 4);
		Run("release", "run 60");
		Assert.Equal(0.5f, CurrentCar.transform.position.y, 4);
		Assert.Equal(0, Velocity.y);
	}

	[Fact]
	public void AnEmptyTankStopsThePush() {
		Level();
		var fired = 0;
		CurrentCar.OnFuelEmpty += () => fired++;
		Run(Right, "run 155");
		Assert.Equal(0, CurrentCar.Fuel);
		Assert.Equal(1, fired);
		var vx = Velocity.x;
		Run("run 3");
		Assert.Equal(vx, Velocity.x);
	}

	[Fact]
	public void CameraEasesTowardTheCarAndKeepsItsZ() {
		Level(Right, "run 40");
		var camera = Camera.main.transform.position;
		Assert.InRange(camera.x, 0.1f, CurrentCar.transform.position.x - 0.1f);
		Assert.Equal(-10, camera.z);
	}

	[Fact]
	public void CarLogsAMissingCameraOrCameraFollow() {
		var log = new StringWriter();
		Console.SetOut(log);
		Program.Start();
		Scenes.Car();
		var camera = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
		Scenes.Car();
		Run("run 5");
		Assert.Contains("No camera tagged with 'Main Camera'", log.ToString());
		Assert.Contains("No component 'CameraFollow' found inside MainCamera", log.ToString());
		Assert.Equal(0, camera.transform.position.x);
	}

	[Fact]
	public void ZonesFlipTouchYAndRectHelpersScaleToTheScreen() {
		Input.touches = new[] { new Touch { position = new Vector2(10, 470) } };
		Assert.True(Utils.IsTouchingRect(new Rect(0, 0, 20, 20)));
		Assert.False(Utils.IsTouchingRect(new Rect(0, 460, 20, 20)));
		var r = new Rect(2, 2, 4, 4);
		Assert.Equal(new Rect(0, 240, 200, 120), new Rect(0, 2, 4, 4).Fit());
		Assert.Equal(new Rect(200, 240, 200, 120), r.TranslateTopRightRes());
		Assert.Equal(new Rect(200, 120, 200, 120), r.TranslateBottonRightRes());
		Assert.Equal(new Rect(300, 180, 200, 120), r.TranslateCenterRes());
		Assert.Equal(new Rect(400, 240, 200, 120), r.TranslateTopLeftRes());
		Assert.Equal(new Rect(400, 120, 200, 120), r.TranslateBottonLeftRes());
	}
}
