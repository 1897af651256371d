// Stand-in for the Unity engine (UnityEngine): renderer, material, texture, camera (real screen, viewport
// and world conversions), animation, audio, GUI and Graphics. Nothing is drawn or heard: each keeps what
// it is told (a clip playing, a material set, a texture drawn) so a run can print it. Only the members the
// game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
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
		public void SetColor(string property, Color c) { color = c; }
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
		public Material sharedMaterial { get { return _material; } set { _material = value; _ownMaterial = false; } }
		public Material[] materials { get { return new Material[] { material }; } set { material = value.Length > 0 ? value[0] : null; } }
		internal override void CopyFieldsTo(Component dst, Dictionary<Object, Object> map) {
			base.CopyFieldsTo(dst, map);
			((Renderer)dst)._ownMaterial = false;
		}
		public bool castShadows, receiveShadows;
		public bool isVisible { get { return enabled; } }
	}
	public partial class MeshRenderer : Renderer { }
	public partial class SkinnedMeshRenderer : Renderer { }
	public partial class TrailRenderer : Renderer
	{
		public float time = 5f, startWidth = 1f, endWidth;
	}

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	/// <summary>A perspective camera looking along its transform's forward.</summary>
	public partial class Camera : Behaviour
	{
		internal static Camera _main;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public float depth;
		public bool orthographic;
		public float orthographicSize = 5f;
		public Color backgroundColor = Color.black;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public int cullingMask = -1;

		public static Camera main {
			get {
				if (_main && _main.gameObject.activeInHierarchy && _main.gameObject.tag == "MainCamera") return _main;
				GameObject go = GameObject.FindWithTag("MainCamera");
				_main = go ? go.GetComponent<Camera>() : null;
				return _main;
			}
		}
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public float pixelWidth { get { return Screen.width; } }
		public float pixelHeight { get { return Screen.height; } }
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
		public Ray ScreenPointToRay(Vector3 s) { return ViewportPointToRay(ScreenToViewportPoint(s)); }
		public Ray ViewportPointToRay(Vector3 v) {
			Vector3 p = ViewportToWorldPoint(new Vector3(v.x, v.y, 1f));
			return new Ray(transform.position, p - transform.position);
		}
	}

	public partial class Skybox : Behaviour { public Material material; }
	public partial class Light : Behaviour { public Color color = Color.white; public float intensity = 1f; }
	public partial class AudioListener : Behaviour { public static float volume = 1f; }

	public static partial class RenderSettings
	{
		public static Material skybox;
		public static bool fog;
		public static Color fogColor, ambientLight;
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	public partial class AnimationClip : Object { public float length = 1f; public WrapMode wrapMode; }

	public partial class AnimationState
	{
		public string name;
		public WrapMode wrapMode;
		public float speed = 1f, time, weight = 1f, length = 1f;
		public bool enabled;
		public int layer;
		public float normalizedTime { get { return length > 0 ? time / length : 0; } set { time = value * length; } }
	}

	/// <summary>Clips are made on first use, one second long; a clip that does not loop stops at its end.</summary>
	public partial class Animation : Behaviour
	{
		Dictionary<string, AnimationState> _states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode;
		public AnimationClip clip;
		public bool playAutomatically = true;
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
		public bool Play() { return Play(clip != null ? clip.name : "default"); }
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
		public void CrossFade(string name) { if (!IsPlaying(name)) Play(name); }
		public void CrossFade(string name, float fadeLength) { CrossFade(name); }
		public AnimationState PlayQueued(string name) { Play(name); return this[name]; }
		public void Stop() { foreach (AnimationState s in _states.Values) { s.enabled = false; s.time = 0; } }
		public void Stop(string name) { AnimationState s; if (_states.TryGetValue(name, out s)) { s.enabled = false; s.time = 0; } }
		public void Rewind() { foreach (AnimationState s in _states.Values) s.time = 0; }
		public void Sample() { }
		public AnimationClip GetClip(string name) { return _states.ContainsKey(name) ? new AnimationClip { name = name } : null; }
		public void AddClip(AnimationClip c, string name) { this[name].length = c.length; }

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

	public partial class AudioClip : Object { public float length = 1f; }

	/// <summary>Playing records "sound: clip at position" for the host.</summary>
	public partial class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, minDistance = 1f, maxDistance = 500f;
		public bool loop, mute, playOnAwake = true;
		float _endTime;
		public bool isPlaying { get { return clip != null && (loop || Time.time < _endTime); } }
		public void Play() {
			if (clip == null) return;
			_endTime = Time.time + clip.length / Mathf.Max(pitch, 0.01f);
			if (!mute) Engine.Record("sound: " + clip.name + " at " + transform.position);
		}
		public void Stop() { _endTime = 0; }
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
		public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null && !mute) Engine.Record("sound: " + c.name + " at " + transform.position); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { if (c != null) Engine.Record("sound: " + c.name + " at " + position); }
	}

	public partial class ParticleSystem : Component
	{
		public bool loop = true, playOnAwake = true;
		public float duration = 1f, startSpeed = 1f, startSize = 1f, startLifetime = 1f, emissionRate = 10f;
		public Color startColor = Color.white;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Emit(int count) { }
	}

	public enum EventType { MouseDown = 0, MouseUp = 1, MouseDrag = 3, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8 }
	public partial class Event
	{
		public static Event current = new Event { type = EventType.Repaint };
		public EventType type;
		public Vector2 mousePosition { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }
	}

	public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
	public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
	public enum ScaleMode { StretchToFill = 0, ScaleAndCrop = 1, ScaleToFit = 2 }

	public partial class Font : Object { }
	public partial class GUIStyleState { public Color textColor = Color.black; public Texture2D background; }
	public partial class GUIStyle
	{
		public static GUIStyle none { get { return new GUIStyle(); } }
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState(), hover = new GUIStyleState();
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public Font font;
		public bool wordWrap;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { normal = other.normal; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; font = other.font; }
	}
	public partial class GUIContent
	{
		public string text; public Texture image;
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
	}
	public partial class GUISkin : Object { public GUIStyle label = new GUIStyle(), button = new GUIStyle(), box = new GUIStyle(); public Font font; }

	/// <summary>One drawing a frame recorded: a texture or a text in a screen rectangle.</summary>
	public partial struct Drawn
	{
		public Rect rect; public Texture texture; public string text;
		public override string ToString() { return (texture != null ? texture.name : "\"" + text + "\"") + " " + rect; }
	}

	/// <summary>Drawing keeps what was drawn this frame (Graphics.drawn). A button is pressed when the mouse
	/// went up inside it this frame (GUI coordinates: y down from the top).</summary>
	public static partial class GUI
	{
		public static Color color = Color.white, contentColor = Color.white, backgroundColor = Color.white;
		public static bool enabled = true;
		public static int depth;
		public static GUISkin skin = new GUISkin();
		public static Matrix4x4 matrix = Matrix4x4.identity;

		static bool Inside(Rect r) { return r.Contains(Event.current.mousePosition); }
		public static void DrawTexture(Rect r, Texture t) { Graphics.DrawTexture(r, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode mode) { Graphics.DrawTexture(r, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode mode, bool alphaBlend) { Graphics.DrawTexture(r, t); }
		public static void DrawTextureWithTexCoords(Rect r, Texture t, Rect coords) { Graphics.DrawTexture(r, t); }
		public static void Label(Rect r, string text) { Graphics.drawn.Add(new Drawn { rect = r, text = text }); }
		public static void Label(Rect r, string text, GUIStyle style) { Label(r, text); }
		public static void Label(Rect r, Texture t) { Graphics.DrawTexture(r, t); }
		public static void Label(Rect r, Texture t, GUIStyle style) { Graphics.DrawTexture(r, t); }
		public static void Box(Rect r, string text) { Label(r, text); }
		public static bool Button(Rect r, string text) { Label(r, text); return Input.GetMouseButtonUp(0) && Inside(r); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, text); }
		public static bool Button(Rect r, Texture t) { Graphics.DrawTexture(r, t); return Input.GetMouseButtonUp(0) && Inside(r); }
		public static bool Button(Rect r, Texture t, GUIStyle style) { return Button(r, t); }
		public static bool RepeatButton(Rect r, Texture t) { Graphics.DrawTexture(r, t); return Input.GetMouseButton(0) && Inside(r); }
		public static bool RepeatButton(Rect r, Texture t, GUIStyle style) { return RepeatButton(r, t); }
		public static bool RepeatButton(Rect r, string text, GUIStyle style) { Label(r, text); return Input.GetMouseButton(0) && Inside(r); }
		public static void BeginGroup(Rect r) { }
		public static void EndGroup() { }
		public static Vector2 BeginScrollView(Rect r, Vector2 scroll, Rect view) { return scroll; }
		public static void EndScrollView() { }
	}

	public static partial class Graphics
	{
		public static readonly List<Drawn> drawn = new List<Drawn>();
		internal static void BeginFrame() { drawn.Clear(); }
		public static void DrawTexture(Rect r, Texture t) { drawn.Add(new Drawn { rect = r, texture = t }); }
		public static void DrawTexture(Rect r, Texture t, Material m) { DrawTexture(r, t); }
		public static void DrawTexture(Rect r, Texture t, int l, int rb, int tb, int b) { DrawTexture(r, t); }
		public static void DrawTexture(Rect r, Texture t, Rect source, int l, int rb, int tb, int b) { DrawTexture(r, t); }
		public static void DrawTexture(Rect r, Texture t, Rect source, int l, int rb, int tb, int b, Color c) { DrawTexture(r, t); }
	}

	public partial struct Matrix4x4
	{
		public static Matrix4x4 identity { get { return new Matrix4x4(); } }
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4(); }
	}
}
