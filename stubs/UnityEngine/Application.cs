// A stand-in for the Unity engine: the build's scenes, the frame and game time.
using System;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		// The build's scenes by index, set by the host.
		public static string[] names = new string[0];
		public static Action[] builders = new Action[0];
		static int pending = -1;

		public static int loadedLevel { get; private set; }

		public static int levelCount { get { return names.Length; } }

		public static void LoadLevel(int index) { pending = index; }

		public static void LoadLevel(string name) { pending = Array.IndexOf(names, name); }

		// A pending load: every scene object is destroyed and the scene is built.
		public static void Load() {
			if (pending < 0) return;
			foreach (var o in GameObject.scene.SelectMany(g => g.components.Prepend<Object>(g))) o.destroyed = true;
			GameObject.scene.Clear();
			GUI.drawn.Clear();
			loadedLevel = pending;
			pending = -1;
			builders[loadedLevel]();
		}

		// One fixed step: FixedUpdate, physics, coroutines, one OnGUI pass, then a pending load.
		public static void Frame() {
			Time.ms += 20;
			Send("FixedUpdate");
			foreach (var body in GameObject.scene.SelectMany(g => g.components).OfType<Rigidbody2D>().ToArray()) {
				if (body) body.Step();
			}
			MonoBehaviour.RunCoroutines();
			GUI.drawn.Clear();
			GUI.layoutY = 0;
			Send("OnGUI");
			GUI.click = null;
			Load();
		}

		static void Send(string message) {
			foreach (var c in GameObject.scene.SelectMany(g => g.components).ToArray()) {
				if (c) MonoBehaviour.Send(c, message);
			}
		}
	}

	public static class Time {
		internal static int ms;

		public static float deltaTime { get { return 0.02f; } }
	}
}
