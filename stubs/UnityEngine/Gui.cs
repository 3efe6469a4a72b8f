// A stand-in for the Unity engine: the immediate-mode GUI, the screen and touch input.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Screen {
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	// position in pixels, origin bottom left.
	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		// Set by the host.
		public static Touch[] touches = new Touch[0];
	}

	public class GUISkin : Object { }

	public sealed class GUILayoutOption {
		internal float width, height;
	}

	public static class GUI {
		public static GUISkin skin;
		// The button text that the host clicks in the next frame's pass.
		public static string click;
		// Each control and label drawn in the last pass: kind, text or style, rect.
		public static readonly List<string> drawn = new List<string>();
		internal static float layoutY;

		public static bool Button(Rect position, string text) { return Draw("Button", text, position); }

		public static bool RepeatButton(Rect position, string text, string style) {
			Draw("RepeatButton", style, position);
			return false;
		}

		public static void Label(Rect position, string text) { Draw("Label", text, position); }

		internal static bool Draw(string kind, string text, Rect position) {
			drawn.Add(kind + " \"" + text + "\" " + position);
			return text == click;
		}
	}

	// Lays buttons out one under another from the top left.
	public static class GUILayout {
		public static GUILayoutOption Width(float width) { return new GUILayoutOption { width = width }; }

		public static GUILayoutOption Height(float height) { return new GUILayoutOption { height = height }; }

		public static bool Button(string text, params GUILayoutOption[] options) {
			float width = 100, height = 20;
			foreach (var option in options) {
				if (option.width > 0) width = option.width;
				if (option.height > 0) height = option.height;
			}
			GUI.layoutY += height;
			return GUI.Draw("Button", text, new Rect(0, GUI.layoutY - height, width, height));
		}
	}
}
