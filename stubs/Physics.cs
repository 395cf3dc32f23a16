// Engine stand-in: plain physics (rigidbodies integrating velocity, sphere and box colliders by their bounds,
// trigger and collision messages, raycasts) and a NavMeshAgent that walks straight to its destination.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// Objects that move themselves (character motors, nav agents) get contact messages as a rigidbody would.
	internal interface IMover { }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag;
		public bool useGravity = true, isKinematic, freezeRotation;
		Vector3 force, torque;

		public void AddForce(Vector3 f) { force += f; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddTorque(Vector3 t) { torque += t; }

		internal void Step(float dt)
		{
			if (isKinematic) { force = torque = Vector3.zero; return; }
			velocity += (force / mass + (useGravity ? Physics.gravity : Vector3.zero)) * dt;
			velocity *= Mathf.Clamp01(1f - drag * dt);
			if (!freezeRotation) angularVelocity += torque / mass * dt;
			force = torque = Vector3.zero;
			transform.position += velocity * dt;
			if (!freezeRotation && angularVelocity.sqrMagnitude > 0f)
				transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger;

		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) if (t.gameObject.GetComponent<Rigidbody>() is Rigidbody r) return r; return null; }
		}

		internal bool Moves { get { return attachedRigidbody != null || gameObject.GetComponent(typeof(IMover)) != null; } }
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		internal virtual bool Overlaps(Collider other) { return bounds.Intersects(other.bounds); }
		internal virtual bool Raycast(Ray ray, out float distance) { return bounds.IntersectRay(ray, out distance); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		public override Bounds bounds { get { Vector3 s = transform.lossyScale; return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)))); } }
		internal override bool Overlaps(Collider other) { return other is SphereCollider ? other.Overlaps(this) : base.Overlaps(other); }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }
		internal float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
		public override Bounds bounds { get { return new Bounds(WorldCenter, Vector3.one * (2f * WorldRadius)); } }

		internal override bool Overlaps(Collider other)
		{
			float r = WorldRadius;
			if (other is SphereCollider s) return (WorldCenter - s.WorldCenter).sqrMagnitude <= (r + s.WorldRadius) * (r + s.WorldRadius);
			return other.bounds.SqrDistance(WorldCenter) <= r * r;
		}

		internal override bool Raycast(Ray ray, out float distance)
		{
			Vector3 m = ray.origin - WorldCenter;
			float b = Vector3.Dot(m, ray.direction), c = m.sqrMagnitude - WorldRadius * WorldRadius, disc = b * b - c;
			distance = 0f;
			if (c > 0f && b > 0f || disc < 0f) return false;
			// A ray that starts inside the sphere hits it at distance 0 in this stub, whereas
			// Unity's raycasts do not detect a collider the ray starts inside.
			distance = Math.Max(0f, -b - Mathf.Sqrt(disc));
			return true;
		}
	}

	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider ? collider.attachedRigidbody : null; } }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		internal static readonly HashSet<(Collider, Collider)> pairs = new HashSet<(Collider, Collider)>();

		static IEnumerable<Collider> Colliders()
		{
			return Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled);
		}

		// One fixed step: bodies and agents move, then each touching pair gets its Enter, Stay or Exit message.
		internal static void Step(float dt)
		{
			foreach (GameObject go in Engine.Objects.Where(g => g.activeInHierarchy).ToList())
			{
				go.GetComponent<Rigidbody>()?.Step(dt);
				if (go.GetComponent<NavMeshAgent>() is NavMeshAgent agent && agent.enabled) agent.Step(dt);
			}
			List<Collider> all = Colliders().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					// Overlapping colliders are only reported here, never pushed apart or bounced
					// as Unity's physics does.
					if (a.gameObject == b.gameObject || !(a.Moves || b.Moves) || !a.Overlaps(b)) continue;
					now.Add((a, b));
					Contact(a, b, pairs.Contains((a, b)) ? "Stay" : "Enter");
				}
			foreach (var p in pairs.Where(p => !now.Contains(p)).ToList())
				if (p.Item1 && p.Item2) Contact(p.Item1, p.Item2, "Exit");
			pairs.Clear();
			pairs.UnionWith(now);
		}

		static void Contact(Collider a, Collider b, string phase)
		{
			if (a.isTrigger || b.isTrigger)
			{
				a.gameObject.SendMessage("OnTrigger" + phase, b, SendMessageOptions.DontRequireReceiver);
				b.gameObject.SendMessage("OnTrigger" + phase, a, SendMessageOptions.DontRequireReceiver);
				return;
			}
			Vector3 va = a.attachedRigidbody ? a.attachedRigidbody.velocity : Vector3.zero, vb = b.attachedRigidbody ? b.attachedRigidbody.velocity : Vector3.zero;
			a.gameObject.SendMessage("OnCollision" + phase, new Collision { collider = b, relativeVelocity = vb - va }, SendMessageOptions.DontRequireReceiver);
			b.gameObject.SendMessage("OnCollision" + phase, new Collision { collider = a, relativeVelocity = va - vb }, SendMessageOptions.DontRequireReceiver);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray, out hit, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) { return Raycast(new Ray(origin, direction), out hit, distance, DefaultRaycastLayers); }

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			hit = new RaycastHit { distance = float.PositiveInfinity };
			foreach (Collider c in Colliders())
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.Raycast(ray, out float d) && d <= distance && d < hit.distance)
					hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d), normal = -ray.direction };
			if (hit.collider == null) hit = new RaycastHit();
			return hit.collider != null;
		}
	}

	public class NavMeshAgent : Behaviour, IMover
	{
		public float speed = 3.5f, acceleration = 8f, stoppingDistance;
		/// <summary>
		/// Only SetDestination sets this in the stub; Unity's property also has a public setter.
		/// </summary>
		public Vector3 destination { get; private set; }
		public bool hasPath { get; private set; }

		/// <summary>
		/// Always returns true here, with no check that the target can be reached.
		/// </summary>
		public bool SetDestination(Vector3 target)
		{
			destination = target;
			hasPath = true;
			return true;
		}

		public void ResetPath() { hasPath = false; }

		static Vector3 Flat(Vector3 v) { return new Vector3(v.x, 0f, v.z); }

		/// <summary>
		/// The stub walks straight over the horizontal plane at full speed from the first step,
		/// never reads acceleration and uses no navigation mesh, unlike Unity's agent, which
		/// follows a computed path and accelerates.
		/// </summary>
		internal void Step(float dt)
		{
			if (!hasPath) return;
			Vector3 to = Flat(destination - transform.position);
			if (to.magnitude <= Math.Max(stoppingDistance, 0.01f)) { hasPath = false; return; }
			transform.rotation = Quaternion.LookRotation(to);
			transform.position += to.normalized * Math.Min(speed * dt, to.magnitude);
		}
	}
}
