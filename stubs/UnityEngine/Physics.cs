// Stands in for Unity's engine (UnityEngine), which can't be had here: bodies take impulses, and colliders are found by distance.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Impulse }

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
		{
			// The position is ignored; Unity would also add torque.
			velocity += force / mass;
		}

		public void AddTorque(Vector3 torque, ForceMode mode)
		{
			angularVelocity += torque;
		}
	}

	public class Collider : Component
	{
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject gameObject in Engine.scene) {
				Collider collider = gameObject.GetComponent<Collider>();
				if (collider != null && (gameObject.transform.position - position).magnitude <= radius) {
					colliders.Add(collider);
				}
			}
			return colliders.ToArray();
		}
	}
}
