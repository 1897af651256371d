// Stand-in for the Unity engine (UnityEngine): renderer, material, texture, camera (real screen, viewport
// and world conversions), animation, audio, GUI and Graphics. Nothing is drawn or heard: each keeps what
// it is told (a clip playing, a material set, a texture drawn) so a run can print it. Only the members the
// game calls.
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Shader : Object
	{
	}

	public partial class Texture : Object
	{
		public int width, height;
	}
	public partial class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public partial class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Color color = Color.white;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { name = source.name; shader = source.shader; mainTexture = source.mainTexture; color = source.color; }
		public void SetTexture(string property, Texture t) { mainTexture = t; }
	}

	public partial class Renderer : Component
	{
		public bool enabled = true;
		Material _material;
		bool _ownMaterial;
		/// <summary>As in Unity, the first read gives this renderer its own copy of the shared material.</summary>
		public Material material {
			get {
				if (!_ownMaterial && _material != null) { _material = new Material(_material); _ownMaterial = true; }
				return _material;
			}
			set { _material = value; _ownMaterial = true; }
		}
		internal override void CopyFieldsTo(Component dst, Dictionary<Object, Object> map) {
			base.CopyFieldsTo(dst, map);
			((Renderer)dst)._ownMaterial = false;
		}
	}
	public partial class MeshRenderer : Renderer { }
	public partial class TrailRenderer : Renderer
	{
	}

	/// <summary>A perspective camera looking along its transform's forward.</summary>
	public partial class Camera : Behaviour
	{
		internal static Camera _main;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;

		public static Camera main {
			get {
				if (_main && _main.gameObject.activeInHierarchy && _main.gameObject.tag == "MainCamera") return _main;
				GameObject go = GameObject.FindWithTag("MainCamera");
				_main = go ? go.GetComponent<Camera>() : null;
				return _main;
			}
		}
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		float TanHalf() { return Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

		public Vector3 WorldToViewportPoint(Vector3 p) {
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			if (Mathf.Abs(l.z) < 1e-6f) l.z = 1e-6f;
			float t = TanHalf();
			return new Vector3(0.5f + l.x / (l.z * t * aspect) * 0.5f, 0.5f + l.y / (l.z * t) * 0.5f, l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v) {
			float t = TanHalf();
			Vector3 l = new Vector3((v.x - 0.5f) * 2f * v.z * t * aspect, (v.y - 0.5f) * 2f * v.z * t, v.z);
			return transform.position + transform.rotation * l;
		}
		public Vector3 ViewportToScreenPoint(Vector3 v) { return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
		public Vector3 ScreenToViewportPoint(Vector3 s) { return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
	}

	public partial class Skybox : Behaviour { public Material material; }
	public partial class AudioListener : Behaviour { }

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0 }

	public partial class AnimationState
	{
		public string name;
		public WrapMode wrapMode;
		public float speed = 1f, time, length = 1f;
		public bool enabled;
	}

	/// <summary>Clips are made on first use, one second long; a clip that does not loop stops at its end.</summary>
	public partial class Animation : Behaviour
	{
		Dictionary<string, AnimationState> _states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode;
		/// <summary>The clip last played, for the host to print.</summary>
		public string playingClip;

		public AnimationState this[string name] {
			get {
				AnimationState s;
				if (!_states.TryGetValue(name, out s)) { s = new AnimationState { name = name, wrapMode = wrapMode }; _states[name] = s; }
				return s;
			}
		}
		public bool isPlaying { get { foreach (AnimationState s in _states.Values) if (s.enabled) return true; return false; } }
		public bool IsPlaying(string name) { AnimationState s; return _states.TryGetValue(name, out s) && s.enabled; }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		/// <summary>A clip already playing goes on from where it is.</summary>
		public bool Play(string name, PlayMode mode) {
			foreach (AnimationState other in _states.Values) if (other.name != name) other.enabled = false;
			AnimationState s = this[name];
			if (!s.enabled) s.time = 0;
			s.enabled = true;
			playingClip = name;
			return true;
		}
		public void Stop() { foreach (AnimationState s in _states.Values) { s.enabled = false; s.time = 0; } }

		internal override void EngineUpdate() {
			if (!enabled) return;
			foreach (AnimationState s in _states.Values) {
				if (!s.enabled) continue;
				s.time += Time.deltaTime * s.speed;
				WrapMode mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				if (s.time >= s.length && mode != WrapMode.Loop && mode != WrapMode.PingPong && mode != WrapMode.ClampForever) {
					s.enabled = false; s.time = 0;
				}
			}
		}
		internal override void CopyFieldsTo(Component dst, Dictionary<Object, Object> map) {
			base.CopyFieldsTo(dst, map);
			Animation a = (Animation)dst;
			a._states = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> kv in _states)
				a._states[kv.Key] = new AnimationState { name = kv.Key, wrapMode = kv.Value.wrapMode, speed = kv.Value.speed, length = kv.Value.length };
		}
	}

	public partial class AudioClip : Object { }

	/// <summary>Playing records "sound: clip at position", and the BGM "music: clip", for the host.</summary>
	public partial class AudioSource : Behaviour
	{
		public float pitch = 1f;
		public AudioClip clip;
		public bool loop;
		public void Play() { if (clip != null) Engine.Record("music: " + clip.name + (loop ? " looping" : "")); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { if (c != null) Engine.Record("sound: " + c.name + " at " + position); }
	}

	public partial class ParticleSystem : Component
	{
	}

	public enum EventType { Repaint = 7 }
	public partial class Event
	{
		public static Event current = new Event { type = EventType.Repaint };
		public EventType type;
		public Vector2 mousePosition { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }
	}

	public partial class GUIStyleState { public Texture2D background; }
	public partial class GUIStyle
	{
		public static GUIStyle none { get { return new GUIStyle(); } }
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState();
		public GUIStyle() { }
	}

	/// <summary>One drawing a frame recorded: a texture or a text in a screen rectangle.</summary>
	public partial struct Drawn
	{
		public Rect rect; public Texture texture; public string text;
	}

	/// <summary>Drawing keeps what was drawn this frame (Graphics.drawn). A button is pressed when the mouse
	/// went down inside it and up inside it this frame (GUI coordinates: y down from the top).</summary>
	public static partial class GUI
	{
		public static Color contentColor = Color.white;

		static bool Inside(Rect r) { return r.Contains(Event.current.mousePosition); }
		static bool Clicked(Rect r) { return Input.GetMouseButtonUp(0) && Inside(r) && r.Contains(new Vector2(Input.downPosition.x, Screen.height - Input.downPosition.y)); }
		public static void Label(Rect r, string text) { Graphics.drawn.Add(new Drawn { rect = r, text = text }); }
		public static bool Button(Rect r, string text) { Label(r, text); return Clicked(r); }
		public static bool Button(Rect r, Texture t) { Graphics.DrawTexture(r, t); return Clicked(r); }
		public static bool Button(Rect r, Texture t, GUIStyle style) { return Button(r, t); }
		public static bool RepeatButton(Rect r, Texture t) { Graphics.DrawTexture(r, t); return Input.GetMouseButton(0) && Inside(r); }
		public static bool RepeatButton(Rect r, Texture t, GUIStyle style) { return RepeatButton(r, t); }
	}

	public static partial class Graphics
	{
		public static readonly List<Drawn> drawn = new List<Drawn>();
		internal static void BeginFrame() { drawn.Clear(); }
		public static void DrawTexture(Rect r, Texture t) { drawn.Add(new Drawn { rect = r, texture = t }); }
		public static void DrawTexture(Rect r, Texture t, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Color color) { DrawTexture(r, t); }
	}
}
