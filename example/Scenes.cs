// The levels, as Unity's scene files would hold them (not written here): camera, level menu, car,
// floors, a platform between them, a DeadFloor below the left edge and a Mark at the right end.
using System.Reflection;
using UnityEngine;

public static class Scenes {
	public static void Level() {
		var camera = new GameObject("Main Camera", typeof(Camera), typeof(CameraFollow)) { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 0, -10);
		Set(camera.GetComponent<CameraFollow>(), "speed", 5);
		new GameObject("Level Menu", typeof(OnGuiLevels));
		Car();
		Box("Floor", "Untagged", 8, false, 2.5f, -0.5f, 15, 1);
		Box("Platform", "Platform", 1, false, 12, -0.5f, 4, 1);
		Box("Floor", "Untagged", 8, false, 22, -0.5f, 16, 1);
		Box("DeadFloor", "DeadFloor", 0, true, -10, -5, 12, 1);
		Box("Mark", "Mark", 0, true, 28, 0.5f, 1, 1);
	}

	public static GameObject Car() {
		var car = new GameObject("Car", typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(Car), typeof(NormalCarMovement));
		car.transform.position = new Vector3(0, 0.5f, 0);
		Set(car.GetComponent<Car>(), "fuel", 3);
		var movement = car.GetComponent<NormalCarMovement>();
		foreach (var (field, value) in new[] { ("speed", 5f), ("minFuel", 0f), ("fuelConsumption", 1f), ("jumpHeight", 5f), ("breakSpeed", 5f) }) {
			Set(movement, field, value);
		}
		return car;
	}

	static void Box(string name, string tag, int layer, bool trigger, float x, float y, float width, float height) {
		var box = new GameObject(name, typeof(BoxCollider2D)) { tag = tag, layer = layer };
		box.transform.position = new Vector3(x, y, 0);
		var collider = box.GetComponent<BoxCollider2D>();
		collider.size = new Vector2(width, height);
		collider.isTrigger = trigger;
	}

	// Sets a serialized field by name, as Unity's scene loader does.
	static void Set(Component component, string field, float value) {
		for (var type = component.GetType(); type != null; type = type.BaseType) {
			type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)?.SetValue(component, value);
		}
	}
}
