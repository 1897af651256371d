// Stand-in for the Unity engine (UnityEngine): rigidbodies that the physics step moves by their velocity,
// colliders that keep their settings, and contacts that the host sends. No collision detection; raycasts
// find nothing. Only the members the game calls.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	[Flags]
	public enum RigidbodyConstraints {
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16,
		FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}
	public enum CollisionDetectionMode { Discrete = 0, Continuous = 1, ContinuousDynamic = 2 }
	public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }
	public enum PhysicMaterialCombine { Average = 0, Multiply = 1, Minimum = 2, Maximum = 3 }

	public partial class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public bool useGravity = true;
		public bool isKinematic;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;
		public CollisionDetectionMode collisionDetectionMode;
		public RigidbodyInterpolation interpolation;
		public float maxAngularVelocity = 7f;
		public Vector3 centerOfMass;
		Vector3 _force, _torque;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode) {
			if (isKinematic) return;
			switch (mode) {
			case ForceMode.Force:			_force += force / mass; break;
			case ForceMode.Acceleration:	_force += force; break;
			case ForceMode.Impulse:			velocity += force / mass; break;
			case ForceMode.VelocityChange:	velocity += force; break;
			}
		}
		public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }
		public void AddTorque(Vector3 torque) { AddTorque(torque, ForceMode.Force); }
		public void AddTorque(Vector3 torque, ForceMode mode) {
			if (isKinematic) return;
			switch (mode) {
			case ForceMode.Force:			_torque += torque / mass; break;
			case ForceMode.Acceleration:	_torque += torque; break;
			case ForceMode.Impulse:			angularVelocity += torque / mass; break;
			case ForceMode.VelocityChange:	angularVelocity += torque; break;
			}
		}
		public void AddExplosionForce(float force, Vector3 center, float radius) {
			Vector3 d = transform.position - center;
			if (d.magnitude <= radius) AddForce(d.normalized * force * (1 - d.magnitude / radius), ForceMode.Impulse);
		}
		public void MovePosition(Vector3 p) { transform.position = p; }
		public void MoveRotation(Quaternion r) { transform.rotation = r; }
		public void Sleep() { velocity = angularVelocity = Vector3.zero; }
		public void WakeUp() { }
		public bool IsSleeping() { return velocity.sqrMagnitude < 1e-6f && angularVelocity.sqrMagnitude < 1e-6f; }

		/// <summary>One physics step: accumulated forces, drag and frozen axes, then the move by velocity.
		/// There is no gravity pull, since no ground holds the bodies up.</summary>
		internal void PhysicsStep(float dt) {
			if (isKinematic) { _force = _torque = Vector3.zero; return; }
			velocity += _force * dt;
			angularVelocity += _torque * dt;
			_force = _torque = Vector3.zero;
			velocity *= Mathf.Clamp01(1f - drag * dt);
			angularVelocity *= Mathf.Clamp01(1f - angularDrag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			if (freezeRotation) angularVelocity = Vector3.zero;
			if ((constraints & RigidbodyConstraints.FreezeRotationX) != 0) angularVelocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezeRotationY) != 0) angularVelocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezeRotationZ) != 0) angularVelocity.z = 0;
			transform.position += velocity * dt;
			if (angularVelocity.sqrMagnitude > 1e-10f)
				transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
		}
	}

	public partial class PhysicMaterial : Object
	{
		public float dynamicFriction = 0.6f, staticFriction = 0.6f, bounciness;
		public PhysicMaterialCombine frictionCombine, bounceCombine;
		public PhysicMaterial() { }
		public PhysicMaterial(string name) { this.name = name; }
	}

	public partial struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
	}

	public partial class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		PhysicMaterial _material;
		/// <summary>As in Unity, never null: a collider without one gets its own default material.</summary>
		public PhysicMaterial material { get { return _material ?? (_material = new PhysicMaterial("Default")); } set { _material = value; } }
		public PhysicMaterial sharedMaterial { get { return material; } set { material = value; } }
		public Rigidbody attachedRigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
	public partial class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public override Bounds bounds {
			get { Vector3 s = transform.lossyScale; float r = radius * Mathf.Max(s.x, Mathf.Max(s.y, s.z)); return new Bounds(transform.TransformPoint(center), new Vector3(2 * r, 2 * r, 2 * r)); }
		}
	}
	public partial class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
	}
	public partial class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2f;
		public int direction = 1;
	}
	public partial class MeshCollider : Collider { public bool convex; }

	public partial class Joint : Component
	{
		public Rigidbody connectedBody;
		public float breakForce = float.PositiveInfinity, breakTorque = float.PositiveInfinity;
	}
	public partial class FixedJoint : Joint { }

	public partial struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
		public ContactPoint(Vector3 point, Vector3 normal) { this.point = point; this.normal = normal; thisCollider = otherCollider = null; }
	}

	/// <summary>A contact the host sends with SendMessage("OnCollisionEnter", collision).</summary>
	public partial class Collision
	{
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts = new ContactPoint[0];
		public Collider collider;
		public Collision(Collider other, Vector3 relativeVelocity, ContactPoint[] contacts) {
			collider = other; this.relativeVelocity = relativeVelocity; this.contacts = contacts;
		}
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public partial struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public partial struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
		public static int NameToLayer(string name) { return -1; }
	}

	/// <summary>Raycasts find nothing: there is no collision geometry.</summary>
	public static partial class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public static bool Raycast(Vector3 origin, Vector3 direction) { return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) { return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { hit = new RaycastHit(); return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) { hit = new RaycastHit(); return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask) { hit = new RaycastHit(); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hit) { hit = new RaycastHit(); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { hit = new RaycastHit(); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask) { hit = new RaycastHit(); return false; }
		public static RaycastHit[] RaycastAll(Ray ray, float distance) { return new RaycastHit[0]; }
		public static void IgnoreCollision(Collider a, Collider b) { }
		public static void IgnoreLayerCollision(int a, int b, bool ignore) { }
	}
}
