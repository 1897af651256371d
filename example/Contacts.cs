// The host's part of physics, which the engine stand-in leaves out: after each physics step it finds
// contacts between colliders (spheres and boxes as spheres; the island's field and edge as a disc and a
// ring, the sea's FallZone and DeadZone as planes), sends OnTrigger*/OnCollision* to both sides, keeps
// bodies on the island and apart with friction, and lets the unsupported ones fall to the DeadZone.
using System.Collections.Generic;
using UnityEngine;

public static class Contacts
{
	/// <summary>The blank island model's shape: field radius, edge width, and how high a body may stand
	/// over it.</summary>
	public static float fieldRadius = 10f, edgeWidth = 1.5f, standHeight = 1.5f;
	public const float Gravity = 9.81f;

	struct Shape { public Collider collider; public Rigidbody body; public Vector3 center; public float radius; }

	static readonly HashSet<long> _touching = new HashSet<long>();
	static readonly HashSet<long> _seen = new HashSet<long>();
	static readonly Dictionary<long, KeyValuePair<Collider, Collider>> _pairs = new Dictionary<long, KeyValuePair<Collider, Collider>>();

	public static void Reset() { _touching.Clear(); _pairs.Clear(); }

	static Rigidbody BodyOf(Collider c) {
		for (Transform t = c.transform; t != null; t = t.parent) {
			Rigidbody rb = t.GetComponent<Rigidbody>();
			if (rb) return rb;
		}
		return null;
	}

	public static void Step() {
		List<Shape> shapes = new List<Shape>();
		List<Collider> fields = new List<Collider>();
		List<Collider> planes = new List<Collider>();
		foreach (GameObject go in Engine.AllObjects()) {
			if (!go.activeInHierarchy) continue;
			foreach (Collider c in go.GetComponents<Collider>()) {
				if (!c.enabled) continue;
				if (go.tag == "Ground" || go.tag == "DengerZone") { fields.Add(c); continue; }
				if (go.tag == "FallZone" || go.tag == "DeadZone") { planes.Add(c); continue; }
				Shape s = new Shape { collider = c, body = BodyOf(c) };
				Vector3 scale = c.transform.lossyScale;
				float maxScale = Mathf.Max(Mathf.Abs(scale.x), Mathf.Max(Mathf.Abs(scale.y), Mathf.Abs(scale.z)));
				if (c is SphereCollider) { s.center = c.transform.TransformPoint(((SphereCollider)c).center); s.radius = ((SphereCollider)c).radius * maxScale; }
				else if (c is BoxCollider) {
					BoxCollider b = (BoxCollider)c;
					Vector3 size = Vector3.Scale(b.size, scale);
					s.center = c.transform.TransformPoint(b.center);
					s.radius = Mathf.Max(Mathf.Abs(size.x), Mathf.Abs(size.z)) * 0.5f;
				}
				else if (c is CapsuleCollider) { s.center = c.transform.TransformPoint(((CapsuleCollider)c).center); s.radius = ((CapsuleCollider)c).radius * maxScale; }
				else continue;
				shapes.Add(s);
			}
		}
		_seen.Clear();
		float dt = Time.fixedDeltaTime;

		// bodies against each other
		for (int i = 0; i < shapes.Count; i++) {
			for (int j = i + 1; j < shapes.Count; j++) {
				Shape a = shapes[i], b = shapes[j];
				if (!a.body && !b.body) continue;
				if (a.body == b.body) continue;
				Vector3 d = b.center - a.center;
				if (d.magnitude >= a.radius + b.radius) continue;
				bool trigger = a.collider.isTrigger || b.collider.isTrigger;
				bool aDynamic = a.body && !a.body.isKinematic, bDynamic = b.body && !b.body.isKinematic;
				if (!trigger && !aDynamic && !bDynamic) continue;
				Vector3 normal = d.sqrMagnitude > 1e-8f ? d.normalized : Vector3.right;
				Vector3 va = a.body ? a.body.velocity : Vector3.zero, vb = b.body ? b.body.velocity : Vector3.zero;
				Touch(a.collider, b.collider, trigger, vb - va, a.center + normal * a.radius, normal);
				if (!trigger) Separate(a, b, normal, a.radius + b.radius - d.magnitude, aDynamic, bDynamic);
			}
		}

		// bodies on the island and in the sea
		foreach (Shape s in shapes) {
			if (!s.body) continue;
			Vector3 p = s.center;
			if (s.collider.isTrigger) {
				// a trigger carried by a body (a smash on its character) touches the island too
				foreach (Collider f in fields)
					if (OnField(f, p, s.radius)) Touch(s.collider, f, true, -s.body.velocity, p, Vector3.down);
				continue;
			}
			if (s.body.isKinematic || s.body.transform != s.collider.transform) continue;
			p = s.body.transform.position;
			Collider supported = null;
			foreach (Collider f in fields) {
				if (OnField(f, p, 0f)) {
					supported = f;
					Touch(s.collider, f, false, -s.body.velocity, new Vector3(p.x, f.transform.position.y, p.z), Vector3.down);
				}
			}
			foreach (Collider plane in planes) {
				if (p.y < plane.transform.position.y) {
					Touch(s.collider, plane, plane.isTrigger, -s.body.velocity, p, Vector3.down);
					if (!plane.isTrigger) supported = plane;
				}
			}
			if (supported) {
				// resting on it: no fall, and sliding slowed by friction (Unity's average of the two materials)
				Vector3 v = s.body.velocity;
				Vector3 slide = new Vector3(v.x, 0, v.z);
				float slow = (s.collider.material.dynamicFriction + supported.material.dynamicFriction) * 0.5f * Gravity * dt;
				slide = slide.magnitude <= slow ? Vector3.zero : slide - slide.normalized * slow;
				s.body.velocity = new Vector3(slide.x, Mathf.Max(v.y, 0), slide.z);
			} else if (s.body.useGravity) {
				s.body.velocity += Vector3.down * Gravity * dt;
			}
		}

		// what stopped touching
		foreach (long key in new List<long>(_touching)) {
			if (_seen.Contains(key)) continue;
			_touching.Remove(key);
			KeyValuePair<Collider, Collider> pair = _pairs[key];
			_pairs.Remove(key);
			if (!pair.Key || !pair.Value) continue;
			bool trigger = pair.Key.isTrigger || pair.Value.isTrigger;
			Send(pair.Key, pair.Value, trigger, "Exit", Vector3.zero, Vector3.zero, Vector3.zero);
		}
	}

	/// <summary>Whether a point (with a radius) stands on the field disc or the edge ring.</summary>
	static bool OnField(Collider f, Vector3 p, float radius) {
		Vector3 c = f.transform.position;
		float r = new Vector2(p.x - c.x, p.z - c.z).magnitude;
		float h = p.y - c.y;
		if (h <= -0.5f - radius || h >= standHeight + radius) return false;
		return f.gameObject.tag == "Ground" ? r < fieldRadius + radius : r + radius >= fieldRadius && r - radius < fieldRadius + edgeWidth;
	}

	/// <summary>relativeVelocity is b's velocity less a's, as the side a receives it.</summary>
	static void Touch(Collider a, Collider b, bool trigger, Vector3 relativeVelocity, Vector3 point, Vector3 normal) {
		long key = ((long)a.GetInstanceID() << 32) | (uint)b.GetInstanceID();
		_seen.Add(key);
		string phase = "Stay";
		if (_touching.Add(key)) { phase = "Enter"; _pairs[key] = new KeyValuePair<Collider, Collider>(a, b); }
		Send(a, b, trigger, phase, relativeVelocity, point, normal);
	}

	static void Send(Collider a, Collider b, bool trigger, string phase, Vector3 relativeVelocity, Vector3 point, Vector3 normal) {
		if (trigger) {
			a.gameObject.SendMessage("OnTrigger" + phase, b, SendMessageOptions.DontRequireReceiver);
			if (b) b.gameObject.SendMessage("OnTrigger" + phase, a, SendMessageOptions.DontRequireReceiver);
		} else {
			Collision ab = new Collision(b, relativeVelocity, new ContactPoint[] { new ContactPoint(point, normal) });
			Collision ba = new Collision(a, -relativeVelocity, new ContactPoint[] { new ContactPoint(point, -normal) });
			SendCollision(a, ab, phase);
			if (b) SendCollision(b, ba, phase);
		}
	}
	static void SendCollision(Collider c, Collision collision, string phase) {
		if (!c) return;
		Rigidbody rb = BodyOf(c);
		GameObject receiver = rb ? rb.gameObject : c.gameObject;
		receiver.SendMessage("OnCollision" + phase, collision, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>Pushes two overlapping solid bodies apart and bounces them along the normal.</summary>
	static void Separate(Shape a, Shape b, Vector3 normal, float overlap, bool aDynamic, bool bDynamic) {
		normal.y = 0;
		if (normal.sqrMagnitude < 1e-8f) return;
		normal = normal.normalized;
		float ia = aDynamic ? 1f / a.body.mass : 0, ib = bDynamic ? 1f / b.body.mass : 0;
		if (ia + ib == 0) return;
		if (aDynamic) a.body.transform.position -= normal * overlap * ia / (ia + ib);
		if (bDynamic) b.body.transform.position += normal * overlap * ib / (ia + ib);
		Vector3 va = aDynamic ? a.body.velocity : Vector3.zero, vb = bDynamic ? b.body.velocity : Vector3.zero;
		float approach = Vector3.Dot(va - vb, normal);
		if (approach <= 0) return;
		float impulse = approach * 1.5f / (ia + ib);
		if (aDynamic) a.body.velocity -= normal * impulse * ia;
		if (bDynamic) b.body.velocity += normal * impulse * ib;
	}
}
