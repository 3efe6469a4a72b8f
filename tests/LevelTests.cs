using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static MenuTests;

public class LevelTests {
	static void RunUntil(Func<bool> done) {
		for (var i = 0; i < 300 && !done(); i++) Run("run 1");
	}

	[Fact]
	public void TheMarkShowsTheTextAndLoadsTheNextSceneASecondLater() {
		foreach (var level in new[] { 1, 2 }) {
			Play();
			Application.LoadLevel(level);
			Run("run 2", "touch 740 40");
			TextMesh text = null;
			RunUntil(() => text = GameObject.scene.Select(g => g.GetComponent<TextMesh>()).FirstOrDefault(t => t));
			Assert.Equal("You have finished Level " + level, text.text);
			Assert.Equal(3.5f, text.transform.position.y, 4);
			Run("run 49");
			Assert.Equal(level, Application.loadedLevel);
			Run("run 1");
			Assert.Equal(level + 1, Application.loadedLevel);
		}
	}

	[Fact]
	public void TheDeadFloorRebuildsTheLevel() {
		Play("click Play", "run 2", "touch 615 40", "run 60", "release");
		var car = CurrentCar;
		RunUntil(() => car != CurrentCar);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(new Vector3(0, 0.5f, 0), CurrentCar.transform.position);
	}

	[Fact]
	public void ThePlatformParentsTheCarUntilItLeavesIt() {
		Play("click Play", "run 2", "touch 740 40");
		var platform = GameObject.scene.First(g => g.tag == "Platform").transform;
		RunUntil(() => CurrentCar.transform.position.x > 11);
		Assert.Same(platform, CurrentCar.transform.parent);
		RunUntil(() => CurrentCar.transform.position.x > 14.6f);
		Assert.Null(CurrentCar.transform.parent);
	}
}
