// A stand-in for the Unity engine: plain 2D physics with box-shaped colliders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		List<Collider2D> touching = new List<Collider2D>();

		// Mass 1: the force over one step.
		public void AddForce(Vector2 force) {
			velocity.x += force.x * Time.deltaTime;
			velocity.y += force.y * Time.deltaTime;
		}

		// Gravity and motion, landing on a solid while falling, then the overlap messages.
		internal void Step() {
			velocity.y -= 9.81f * Time.deltaTime;
			transform.position.x += velocity.x * Time.deltaTime;
			transform.position.y += velocity.y * Time.deltaTime;
			var own = GetComponent<Collider2D>();
			var now = own == null ? new List<Collider2D>() : Physics2D.Colliders().Where(c => c.gameObject != gameObject && c.Box().Overlaps(own.Box())).ToList();
			foreach (var c in now.Where(c => !c.isTrigger && velocity.y < 0)) {
				transform.position.y = c.Box().y + c.Box().height + own.Box().height / 2;
				velocity.y = 0;
			}
			var began = now.Except(touching).ToList();
			var ended = touching.Except(now).Where(c => !c.isTrigger).ToList();
			touching = now;
			foreach (var c in began) Send(c.isTrigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", c.isTrigger ? (object)c : new Collision2D(c));
			foreach (var c in ended) Send("OnCollisionExit2D", new Collision2D(c));
		}

		void Send(string message, object argument) {
			foreach (var c in gameObject.components.ToArray()) MonoBehaviour.Send(c, message, argument);
		}
	}

	public abstract class Collider2D : Component {
		public bool isTrigger;

		internal abstract Vector2 Size { get; }

		// Centred on the object, y up.
		internal Rect Box() {
			var size = Size;
			return new Rect(transform.position.x - size.x / 2, transform.position.y - size.y / 2, size.x, size.y);
		}
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);

		internal override Vector2 Size { get { return size; } }
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;

		internal override Vector2 Size { get { return new Vector2(2 * radius * transform.localScale.x, 2 * radius * transform.localScale.x); } }
	}

	public class Collision2D {
		public readonly Collider2D collider;

		public Collision2D(Collider2D collider) { this.collider = collider; }

		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit2D {
		public Collider2D collider;

		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D {
		internal static IEnumerable<Collider2D> Colliders() {
			return GameObject.scene.SelectMany(g => g.components).OfType<Collider2D>().Where(c => c);
		}

		// The nearest collider on a masked layer that the segment meets.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) {
			var hit = new RaycastHit2D();
			var nearest = float.MaxValue;
			foreach (var c in Colliders().Where(c => (layerMask & 1 << c.gameObject.layer) != 0)) {
				var box = c.Box();
				float enter = 0, exit = distance;
				if (Slab(origin.x, direction.x, box.x, box.width, ref enter, ref exit) && Slab(origin.y, direction.y, box.y, box.height, ref enter, ref exit) && enter < nearest) {
					nearest = enter;
					hit.collider = c;
				}
			}
			return hit;
		}

		static bool Slab(float origin, float direction, float min, float size, ref float enter, ref float exit) {
			if (direction == 0) return origin >= min && origin <= min + size;
			float a = (min - origin) / direction, b = (min + size - origin) / direction;
			enter = Math.Max(enter, Math.Min(a, b));
			exit = Math.Min(exit, Math.Max(a, b));
			return enter <= exit;
		}
	}

	public struct LayerMask {
		// Reads the layer names of ProjectSettings/TagManager.asset beside the program, one "- Name" a line.
		public static int NameToLayer(string layerName) {
			var file = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset");
			return File.Exists(file) ? Array.IndexOf(File.ReadAllLines(file), "- " + layerName) : -1;
		}
	}
}
