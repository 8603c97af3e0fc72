// Stand-in for Unity's physics: sphere colliders, rigidbodies moved by their velocity, trigger and
// collision messages when two colliders start to overlap, and raycasts.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;

		internal virtual float worldRadius
		{
			get { return 0f; }
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override float worldRadius
		{
			get { return radius; }
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		/// <summary>
		/// A continuous force on a body of mass 1, applied over this physics step.
		/// </summary>
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * Time.deltaTime;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest active collider that the ray enters within maxDistance, triggers included.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				Vector3 oc = ray.origin - c.transform.position;
				float b = Vector3.Dot(oc, ray.direction);
				float disc = b * b - (Vector3.Dot(oc, oc) - c.worldRadius * c.worldRadius);
				if (disc < 0f)
				{
					continue;
				}
				float distance = -b - (float)Math.Sqrt(disc);
				if (distance >= 0f && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
				{
					hitInfo.collider = c;
					hitInfo.distance = distance;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
