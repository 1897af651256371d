// Stand-in for the Unity engine (UnityEngine): the object model. GameObjects with components, tags and
// a transform hierarchy; Instantiate clones a prefab and its public fields as Unity's serializer does;
// Destroy takes effect at the end of the frame. Only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	/// <summary>
	/// Only Self is declared here, while Unity also defines World as 0; a cast 0 falls into the
	/// world-space branch of Rotate.
	/// </summary>
	public enum Space { Self = 1 }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public partial class Object
	{
		/// <summary>
		/// Ids here count up from 1 for every object, while Unity gives objects created at runtime
		/// negative instance ids.
		/// </summary>
		static int _nextId = 1;
		readonly int _id = _nextId++;
		internal bool _destroyed;
		string _name = "";
		public virtual string name { get { return _name; } set { _name = value; } }

		public int GetInstanceID() { return _id; }

		internal virtual bool IsAlive() { return !_destroyed; }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && o.IsAlive(); }
		public static bool operator ==(Object a, Object b) {
			bool an = !a, bn = !b;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return _id; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) {
			if (!obj) return;
			Engine.QueueDestroy(obj, Time.time + t);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			if (original is Component) return Engine.Clone(((Component)original).gameObject, position, rotation).GetComponent(original.GetType());
			return Engine.Clone((GameObject)original, position, rotation);
		}

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject go in Engine.ActiveObjects()) { Component c = go.GetComponent(type); if (c) return c; }
			return null;
		}
		public static Object[] FindObjectsOfType(Type type) {
			List<Object> list = new List<Object>();
			foreach (GameObject go in Engine.ActiveObjects()) foreach (Component c in go._components) if (type.IsInstanceOfType(c) && c) list.Add(c);
			return list.ToArray();
		}
	}

	public partial class GameObject : Object
	{
		internal readonly List<Component> _components = new List<Component>();
		internal bool _activeSelf = true;
		internal bool _inScene;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool inScene) {
			this.name = name;
			_inScene = inScene;
			AddComponentInternal(typeof(Transform));
			if (inScene) Engine.Register(this);
		}
		/// <summary>Host side: a prefab object, kept out of the scene until instantiated.</summary>
		public static GameObject CreatePrefab(string name) { return new GameObject(name, false); }

		public Transform transform { get { return (Transform)_components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return _activeSelf; } }
		public bool activeInHierarchy {
			get { return _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			_activeSelf = value;
			if (!was && activeInHierarchy && _inScene) Engine.AwakeTree(this);
		}
		public void SetActiveRecursively(bool value) {
			foreach (Transform t in transform) t.gameObject.SetActiveRecursively(value);
			SetActive(value);
		}

		internal Component AddComponentInternal(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c._gameObject = this;
			_components.Add(c);
			return c;
		}
		public Component AddComponent(Type type) {
			Component c = AddComponentInternal(type);
			if (_inScene && activeInHierarchy) Engine.AwakeComponent(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) {
			foreach (Component c in _components) if (type.IsInstanceOfType(c) && !c._destroyed) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component[] GetComponents(Type type) {
			List<Component> list = new List<Component>();
			foreach (Component c in _components) if (type.IsInstanceOfType(c) && !c._destroyed) list.Add(c);
			return list.ToArray();
		}
		public T[] GetComponents<T>() where T : Component { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c); }
		public Component GetComponentInChildren(Type type) {
			if (!activeInHierarchy) return null;
			Component c = GetComponent(type);
			if (c) return c;
			foreach (Transform t in transform) { c = t.gameObject.GetComponentInChildren(type); if (c) return c; }
			return null;
		}
		public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }
		public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component {
			List<T> list = new List<T>();
			CollectInChildren(list, includeInactive);
			return list.ToArray();
		}
		void CollectInChildren<T>(List<T> list, bool includeInactive) where T : Component {
			if (!includeInactive && !activeInHierarchy) return;
			list.AddRange(GetComponents<T>());
			foreach (Transform t in transform) t.gameObject.CollectInChildren(list, includeInactive);
		}

		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (Component c in _components.ToArray())
				if (c is MonoBehaviour && !c._destroyed) received |= Engine.Invoke(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public static GameObject Find(string name) {
			if (name.Contains("/")) {
				string[] parts = name.TrimStart('/').Split('/');
				foreach (GameObject go in Engine.ActiveObjects())
					if (go.transform.parent == null && go.name == parts[0]) {
						Transform t = go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			foreach (GameObject go in Engine.ActiveObjects()) if (go.name == name) return go;
			return null;
		}
		public static GameObject FindWithTag(string tag) {
			// Any tag string is accepted here, and an unknown one just gives null, unlike Unity,
			// which throws when the tag is not defined in the tag manager.
			foreach (GameObject go in Engine.ActiveObjects()) if (go.tag == tag) return go;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			List<GameObject> list = new List<GameObject>();
			// As in FindWithTag, an undefined tag gives an empty array here instead of Unity's
			// exception.
			foreach (GameObject go in Engine.ActiveObjects()) if (go.tag == tag) list.Add(go);
			return list.ToArray();
		}
	}

	public partial class Component : Object
	{
		internal GameObject _gameObject;
		internal bool _awoken, _started;

		internal override bool IsAlive() { return !_destroyed && _gameObject != null && !_gameObject._destroyed; }

		public override string name { get { return _gameObject.name; } set { _gameObject.name = value; } }
		public GameObject gameObject { get { return _gameObject; } }
		public Transform transform { get { return _gameObject.transform; } }
		public string tag { get { return _gameObject.tag; } set { _gameObject.tag = value; } }
		public Rigidbody rigidbody { get { return _gameObject.rigidbody; } }
		public Collider collider { get { return _gameObject.collider; } }
		public Renderer renderer { get { return _gameObject.renderer; } }
		public Animation animation { get { return _gameObject.animation; } }
		public AudioSource audio { get { return _gameObject.audio; } }
		public T GetComponent<T>() where T : Component { return _gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return _gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return _gameObject.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName, object value) { _gameObject.SendMessage(methodName, value); }

		/// <summary>Copies what Unity's serializer keeps: public and [SerializeField] fields; the engine's
		/// own components keep all their fields.</summary>
		internal virtual void CopyFieldsTo(Component dst, Dictionary<Object, Object> map) {
			bool engineType = GetType().Assembly == typeof(Component).Assembly;
			for (Type t = GetType(); t != null && t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!engineType && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (f.IsInitOnly) continue;
					object v = f.GetValue(this);
					Object uo = v as Object;
					if (!ReferenceEquals(uo, null) && map.ContainsKey(uo)) v = map[uo];
					// Reference values that are not Unity objects, such as arrays, lists and
					// serializable classes, are assigned by reference, so the clone shares them
					// with the prefab, while Unity's serializer gives the clone its own copies.
					f.SetValue(dst, v);
				}
			}
		}
		/// <summary>Engine components that advance with time (animation, particles) override this.</summary>
		internal virtual void EngineUpdate() { }
	}

	public partial class Behaviour : Component
	{
		/// <summary>
		/// Enabled is a plain field in this stub, so setting it calls neither OnEnable nor
		/// OnDisable, unlike Unity's property, which does.
		/// </summary>
		public bool enabled = true;
	}

	public partial class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }
	}


	public partial class Transform : Component, IEnumerable
	{
		Vector3 _localPosition;
		Quaternion _localRotation = Quaternion.identity;
		Vector3 _localScale = Vector3.one;
		Transform _parent;
		internal readonly List<Transform> _children = new List<Transform>();

		public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }
		public Quaternion localRotation { get { return _localRotation; } set { _localRotation = value; } }
		public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }

		public Vector3 position {
			get { return _parent == null ? _localPosition : _parent.TransformPoint(_localPosition); }
			set { _localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation {
			get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
			set { _localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		public Transform parent {
			get { return _parent; }
			set { SetParent(value, true); }
		}
		public void SetParent(Transform p, bool worldPositionStays) {
			Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
			if (_parent != null) _parent._children.Remove(this);
			_parent = p;
			if (p != null) p._children.Add(this);
			if (worldPositionStays) {
				position = pos; rotation = rot;
				if (p != null) { Vector3 ps = p.lossyScale; scale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z); }
				_localScale = scale;
			}
		}
		public int childCount { get { return _children.Count; } }
		public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }

		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (Transform c in t._children) if (c.name == part && !c._destroyed) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
		public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t._parent) if (t == p) return true; return false; }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p) {
			Vector3 l = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
		public void Rotate(Vector3 euler, Space space) {
			Quaternion q = Quaternion.Euler(euler);
			if (space == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Vector3 target) { LookAt(target, Vector3.up); }
		public void LookAt(Vector3 target, Vector3 up) {
			Vector3 d = target - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, up);
		}

		internal override void CopyFieldsTo(Component dst, Dictionary<Object, Object> map) {
			Transform t = (Transform)dst;
			t._localPosition = _localPosition; t._localRotation = _localRotation; t._localScale = _localScale;
		}
	}
}
