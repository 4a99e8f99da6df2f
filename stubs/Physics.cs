// Stand-in for the Unity engine's physics (not rebuilt here): bodies move by their velocity, gravity
// pulls them, drag slows them, and colliders are axis-aligned boxes around their object's position.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Only two of Unity's force modes exist here; Unity also has Force and VelocityChange.
	/// </summary>
	public enum ForceMode { Impulse, Acceleration }

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		/// <summary>
		/// The box ignores rotation and scale and has no center offset, unlike Unity's BoxCollider,
		/// which follows the whole transform.
		/// </summary>
		internal Vector3 min => transform.position - size / 2;
		internal Vector3 max => transform.position + size / 2;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1, drag;
		internal HashSet<BoxCollider> touching = new HashSet<BoxCollider>(), inside = new HashSet<BoxCollider>();

		public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + (mode == ForceMode.Impulse ? force / mass : force * Time.deltaTime);
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		const float gravity = 9.81f, rest = 0.05f, margin = 0.001f;

		static List<BoxCollider> Boxes() => Engine.objects.SelectMany(o => o.components.OfType<BoxCollider>()).ToList();

		// Touching counts as overlapping.
		static bool Overlap(BoxCollider a, BoxCollider b) =>
			a.min.x <= b.max.x + margin && b.min.x <= a.max.x + margin &&
			a.min.y <= b.max.y + margin && b.min.y <= a.max.y + margin &&
			a.min.z <= b.max.z + margin && b.min.z <= a.max.z + margin;

		// The nearest box along the ray, leaving out those that hold its origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			var nearest = float.MaxValue;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			foreach (var box in Boxes())
			{
				float[] min = { box.min.x, box.min.y, box.min.z }, max = { box.max.x, box.max.y, box.max.z };
				float near = 0, far = float.MaxValue;
				for (var i = 0; i < 3; i++)
				{
					if (Math.Abs(d[i]) < 1e-6f)
					{
						if (o[i] < min[i] || o[i] > max[i]) far = -1;
						continue;
					}
					float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near > 0 && near <= far && near < nearest)
				{
					nearest = near;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider;
		}

		// One step of Time.deltaTime for every body, with the messages of what it touches and goes into.
		internal static void Step()
		{
			var dt = Time.deltaTime;
			var boxes = Boxes();
			foreach (var body in Engine.objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b).ToList())
			{
				var own = body.GetComponent<BoxCollider>();
				var solids = boxes.Where(b => b != own && !b.isTrigger).ToList();
				if (!solids.Any(b => Overlap(own, b) && own.min.y >= b.max.y - margin)) body.velocity.y -= gravity * dt;
				body.velocity = body.velocity * Math.Clamp(1 - body.drag * dt, 0, 1);
				var bottom = own.min.y;
				body.transform.position = body.transform.position + body.velocity * dt;
				foreach (var b in solids.Where(b => Overlap(own, b) && bottom >= b.max.y - margin))
				{
					body.transform.position.y = b.max.y + own.size.y / 2;
					body.velocity.y = Math.Max(body.velocity.y, 0);
				}
				if (body.velocity.magnitude < rest) body.velocity = Vector3.zero;

				var touching = solids.Where(b => Overlap(own, b)).ToHashSet();
				// Only OnCollisionEnter is sent here; Unity also sends OnCollisionStay and
				// OnCollisionExit, and OnTriggerExit when a trigger is left.
				foreach (var b in touching.Except(body.touching))
				{
					Engine.Send(body.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
					Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = body.gameObject });
				}
				body.touching = touching;
				var inside = boxes.Where(b => b.isTrigger && Overlap(own, b)).ToHashSet();
				foreach (var b in inside)
				{
					foreach (var message in body.inside.Contains(b) ? new[] { "OnTriggerStay" } : new[] { "OnTriggerEnter", "OnTriggerStay" })
					{
						Engine.Send(body.gameObject, message, b);
						Engine.Send(b.gameObject, message, own);
					}
				}
				body.inside = inside;
			}
		}
	}
}
