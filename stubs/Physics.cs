// Stand-in for the Unity engine: bodies, colliders and ray casts. No physics engine: no gravity
// and no collisions; a non-kinematic body moves by its velocity each frame.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public float drag;
		public bool isKinematic;
		public bool useGravity = true;
		public bool freezeRotation;

		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }

		public void AddForce(Vector3 force)
		{
			if (!isKinematic) velocity = velocity + force * (Time.fixedDeltaTime / mass);
		}

		public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }

		internal void Step(float dt)
		{
			if (isKinematic) return;
			velocity = velocity * Math.Max(0, 1 - drag * dt);
			transform.position = transform.position + velocity * dt;
		}
	}

	/// <summary>Only stored: nothing applies it.</summary>
	public class ConstantForce : Behaviour
	{
		public Vector3 force;
	}

	public class Collider : Component
	{
		internal virtual bool Holds(Vector3 point) { return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override bool Holds(Vector3 point)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (point - transform.position);
			// Only x and y are tested, so the box's depth has no effect.
			return Math.Abs(local.x) <= size.x * transform.localScale.x / 2 && Math.Abs(local.y) <= size.y * transform.localScale.y / 2;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override bool Holds(Vector3 point)
		{
			float dx = point.x - transform.position.x, dy = point.y - transform.position.y;
			float r = radius * Math.Max(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y));
			return dx * dx + dy * dy <= r * r;
		}
	}

	public class ConfigurableJoint : Component { }

	public class Collision
	{
		public Vector3 relativeVelocity;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest collider along +z whose x-y extent holds the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (GameObject go in Engine.scene)
			{
				if (go.destroyed) continue;
				// The ray's direction is never read. Depth is counted along +z from the origin to
				// each object's own position, and only the origin's x and y are tested against the
				// collider.
				float depth = go.transform.position.z - ray.origin.z;
				if (depth < 0 || depth > distance || depth >= nearest) continue;
				foreach (Component c in go.components)
				{
					Collider collider = c as Collider;
					if (collider && collider.Holds(ray.origin))
					{
						hitInfo.collider = collider;
						nearest = depth;
						break;
					}
				}
			}
			return hitInfo.collider != null;
		}
	}
}
