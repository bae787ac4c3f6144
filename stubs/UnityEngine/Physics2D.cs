// A stand-in for the Unity engine, not the engine: plain 2D physics, just enough for the game's
// collisions and ground check.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;

		public void AddForce(Vector2 force)
		{
			velocity += force * (0.02f / mass);
		}
	}

	// A box centred on its transform.
	public class BoxCollider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);
		internal Vector2 min => new Vector2(transform.position.x - size.x / 2, transform.position.y - size.y / 2);
		internal Vector2 max => new Vector2(transform.position.x + size.x / 2, transform.position.y + size.y / 2);

		// Whether the box from corner a to corner b touches this one; touching edges count.
		internal bool Touches(Vector2 a, Vector2 b) => Overlap(min.x, max.x, a.x, b.x) && Overlap(min.y, max.y, a.y, b.y);

		static bool Overlap(float lo, float hi, float a, float b) => Math.Min(a, b) <= hi + 0.01f && lo - 0.01f <= Math.Max(a, b);
	}

	public static class Physics2D
	{
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		// The line is taken by its bounds, which is exact for the straight lines that the scripts cast.
		public static bool Linecast(Vector2 start, Vector2 end, int layerMask) =>
			Object.FindObjectsOfType<BoxCollider2D>().Any(c => (layerMask & 1 << c.gameObject.layer) != 0 && c.Touches(start, end));

		// Each body falls and moves by its velocity, and stops on top of a box without a Rigidbody2D that
		// it comes down onto; boxes that start to touch, one of them with a body, are told of each other.
		internal static void Simulate()
		{
			var boxes = Object.FindObjectsOfType<BoxCollider2D>();
			foreach (var body in Object.FindObjectsOfType<Rigidbody2D>())
			{
				var box = body.GetComponent<BoxCollider2D>();
				var before = body.transform.position;
				body.velocity.y -= 9.81f * body.gravityScale * 0.02f;
				var position = before + (Vector3)(body.velocity * 0.02f);
				foreach (var ground in boxes)
				{
					float top = ground.max.y;
					if (box == null || body.velocity.y >= 0 || ground.GetComponent<Rigidbody2D>() != null
						|| Math.Abs(before.x - ground.transform.position.x) >= (box.size.x + ground.size.x) / 2
						|| before.y - box.size.y / 2 < top - 0.01f || position.y - box.size.y / 2 >= top)
						continue;
					position.y = top + box.size.y / 2;
					body.velocity.y = 0;
				}
				body.transform.position = position;
			}
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++)
				{
					var (a, b) = (boxes[i], boxes[j]);
					if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null || !a.Touches(b.min, b.max))
						continue;
					if (now.Add((a, b)) && !touching.Contains((a, b)))
					{
						a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
						b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
					}
				}
			touching = now;
		}
	}
}
