using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests {
	// Starts the game at scene 0, then plays the commands through the example.
	internal static string Play(params string[] commands) {
		Program.Start();
		return Run(commands);
	}

	internal static string Run(params string[] commands) {
		var screen = Program.Print();
		foreach (var command in commands) screen = Program.Run(command);
		return screen;
	}

	internal static Car CurrentCar { get { return GameObject.scene.Select(g => g.GetComponent<Car>()).First(c => c); } }

	[Fact]
	public void MainMenuLoadsPlayAndCredits() {
		Play("run 1", "click Play", "run 1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.StartsWith("== scene 4 Credits", Play("run 1", "click Credits", "run 1"));
	}

	[Fact]
	public void MainGoesBackFromCreditsAndTheEnd() {
		Play("run 1", "click Credits", "run 2", "click Main", "run 1");
		Assert.Equal(0, Application.loadedLevel);
		Application.LoadLevel(3);
		Run("run 2", "click Main", "run 1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LevelMenuSelectsRestartsAndGoesBack() {
		var screen = Play("click Play", "run 2", "click Select Level", "run 1");
		Assert.Contains("Button \"Level 1\"", screen);
		Assert.Contains("Button \"Level 2\"", screen);
		Assert.DoesNotContain("\"Level 3\"", screen);
		Assert.Contains("Label \"Level: 1\"", screen);
		Assert.DoesNotContain("\"Level 2\"", Run("click Select Level", "run 1"));
		var car = CurrentCar;
		Run("touch 740 40", "run 10", "release", "click Restart Level", "run 1");
		Assert.NotSame(car, CurrentCar);
		Assert.Equal(0, CurrentCar.transform.position.x);
		Assert.Equal(1, Application.loadedLevel);
		Run("run 1", "click Select Level", "run 1", "click Level 2", "run 1");
		Assert.Equal(2, Application.loadedLevel);
		Run("run 1", "click Back to Main", "run 1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void UnknownClickAndCommandChangeNothing() {
		Assert.DoesNotContain("Level 2", Play("click Play", "run 2", "click Level 2", "run 1"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.StartsWith("unknown command: fly 3\n== scene 1", Run("fly 3"));
		Assert.StartsWith("unknown command: run 99999999999\n", Run("run 99999999999"));
	}
}
