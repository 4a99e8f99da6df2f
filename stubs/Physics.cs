// Stand-in for the Unity engine's physics (not rebuilt here): bodies and colliders.
namespace UnityEngine
{
	public enum ForceMode { Impulse, Acceleration }

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1, drag;

		public void AddForce(Vector3 force, ForceMode mode) { }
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
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			return false;
		}
	}
}
