// Stand-in for the Unity engine (UnityEngine): rigidbodies that the physics step moves by their velocity,
// colliders that keep their settings, and contacts that the host sends. No collision detection; raycasts
// find nothing. Only the members the game calls.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	[Flags]
	public enum RigidbodyConstraints {
		FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16,
		FreezeRotationY = 32, FreezeRotationZ = 64
	}

	public partial class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public bool useGravity = true;
		public bool isKinematic;
		/// <summary>
		/// Unlike Unity, where setting freezeRotation also sets the rotation bits of constraints,
		/// this stub keeps it as a separate flag. Constraints stays unchanged, and PhysicsStep
		/// checks both.
		/// </summary>
		public bool freezeRotation;
		public RigidbodyConstraints constraints;
		Vector3 _acceleration, _angularAcceleration;

		public void AddForce(Vector3 force, ForceMode mode) {
			if (isKinematic) return;
			switch (mode) {
			case ForceMode.Force:			_acceleration += force / mass; break;
			case ForceMode.Acceleration:	_acceleration += force; break;
			case ForceMode.Impulse:			velocity += force / mass; break;
			case ForceMode.VelocityChange:	velocity += force; break;
			}
		}
		public void AddTorque(Vector3 torque, ForceMode mode) {
			if (isKinematic) return;
			switch (mode) {
			case ForceMode.Force:			_angularAcceleration += torque / mass; break;
			case ForceMode.Acceleration:	_angularAcceleration += torque; break;
			case ForceMode.Impulse:			angularVelocity += torque / mass; break;
			case ForceMode.VelocityChange:	angularVelocity += torque; break;
			}
		}

		/// <summary>One physics step: accumulated forces, drag and frozen axes, then the move by velocity.
		/// There is no gravity pull, since no ground holds the bodies up.</summary>
		internal void PhysicsStep(float dt) {
			if (isKinematic) { _acceleration = _angularAcceleration = Vector3.zero; return; }
			velocity += _acceleration * dt;
			angularVelocity += _angularAcceleration * dt;
			_acceleration = _angularAcceleration = Vector3.zero;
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
		public float dynamicFriction = 0.6f, staticFriction = 0.6f;
		public PhysicMaterial(string name) { this.name = name; }
	}

	public partial class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		PhysicMaterial _material;
		/// <summary>As in Unity, never null: a collider without one gets its own default material.</summary>
		public PhysicMaterial material { get { return _material ?? (_material = new PhysicMaterial("Default")); } set { _material = value; } }
	}
	public partial class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}
	public partial class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}
	public partial class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}
	public partial class MeshCollider : Collider { }

	public partial class Joint : Component
	{
		public Rigidbody connectedBody;
	}
	public partial class FixedJoint : Joint { }

	public partial struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
		/// <summary>
		/// Unity's ContactPoint offers no public constructor of this kind. Here a contact is built
		/// from a point and a normal, with both colliders left null.
		/// </summary>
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
	}

	public partial struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	/// <summary>Raycasts find nothing: there is no collision geometry.</summary>
	public static partial class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask) { hit = new RaycastHit(); return false; }
	}
}
