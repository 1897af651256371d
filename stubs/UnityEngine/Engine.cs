// Stand-in for the Unity engine (UnityEngine): the frame loop the host drives (Engine, not a Unity class),
// Time, Input, Screen, Application, Debug, PlayerPrefs (kept in a file) and Resources (files beside the
// program). Only the members the game calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the stand-in: scene registry, frame loop and a record of what the stand-ins were
	/// told (sounds played, native and platform calls, log lines) for the host to print.
	/// </summary>
	public static class Engine
	{
		static readonly List<GameObject> _objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> _destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();
		static string _levelToLoad;

		/// <summary>What the stand-ins recorded since the host last cleared it.</summary>
		public static readonly List<string> record = new List<string>();
		/// <summary>The host builds the named scene (Application.LoadLevel hands it here).</summary>
		public static Action<string> sceneBuilder;
		/// <summary>The host finds and sends contacts after each physics step.</summary>
		public static Action contactFinder;
		public static int frameCount;

		public static void Record(string line) { record.Add(line); }

		/// <summary>Empties the scene, the clock and the recorded lines (a new run).</summary>
		public static void Reset() {
			_objects.Clear(); _destroyQueue.Clear(); record.Clear();
			_levelToLoad = null; frameCount = 0; contactFinder = null;
			Time.Reset(); Input.Reset(); Camera._main = null; Resources.ClearCache(); PlayerPrefs.Reload();
			Application.loadedLevelName = ""; Random.seed = 1;
		}

		internal static void Register(GameObject go) { _objects.Add(go); }
		internal static IEnumerable<GameObject> ActiveObjects() {
			foreach (GameObject go in _objects.ToArray()) if (!go._destroyed && go.activeInHierarchy) yield return go;
		}
		public static GameObject[] AllObjects() { return _objects.FindAll(g => !g._destroyed).ToArray(); }

		// ---- messages ----
		static MethodInfo FindMethod(Type type, string name, bool withArg) {
			string key = type.FullName + "." + name + withArg;
			MethodInfo m;
			if (_methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == (withArg ? 1 : 0)) { m = mi; break; }
			if (m == null && withArg) m = FindMethod(type, name, false);
			_methods[key] = m;
			return m;
		}
		/// <summary>Calls the named method on the component if it has one; true when it had.</summary>
		internal static bool Invoke(Component c, string name, object arg) {
			MethodInfo m = FindMethod(c.GetType(), name, true);
			if (m == null) return false;
			try {
				m.Invoke(c, m.GetParameters().Length == 1 ? new object[] { arg } : null);
			} catch (TargetInvocationException e) {
				// as in Unity, a script's exception is logged and the frame goes on
				Exception inner = e.InnerException;
				string at = inner.StackTrace == null ? "" : inner.StackTrace.Split('\n')[0].Trim();
				Record("exception: " + inner.GetType().Name + ": " + inner.Message + " " + at);
			}
			return true;
		}

		internal static void AwakeComponent(Component c) {
			if (c._awoken) return;
			c._awoken = true;
			if (c is MonoBehaviour) Invoke(c, "Awake", null);
		}
		internal static void AwakeTree(GameObject go) {
			if (!go.activeInHierarchy) return;
			foreach (Component c in go._components.ToArray()) AwakeComponent(c);
			foreach (Transform t in go.transform) AwakeTree(t.gameObject);
		}

		// ---- instantiate ----
		internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(original, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component) ((Component)pair.Key).CopyFieldsTo((Component)pair.Value, map);
			copy.name = original.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			AwakeTree(copy);
			return copy;
		}
		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map) {
			GameObject dst = new GameObject(src.name, true);
			dst.tag = src.tag; dst.layer = src.layer; dst._activeSelf = src._activeSelf;
			map[src] = dst;
			map[src.transform] = dst.transform;
			for (int i = 1; i < src._components.Count; i++) {
				Component c = dst.AddComponentInternal(src._components[i].GetType());
				map[src._components[i]] = c;
			}
			if (parent != null) dst.transform.SetParent(parent, false);
			foreach (Transform t in src.transform) CloneTree(t.gameObject, dst.transform, map);
			return dst;
		}

		// ---- destroy ----
		internal static void QueueDestroy(Object obj, float time) { _destroyQueue.Add(new KeyValuePair<Object, float>(obj, time)); }
		internal static void DestroyNow(Object obj) {
			if (obj is GameObject) {
				GameObject go = (GameObject)obj;
				foreach (Transform t in go.transform) DestroyNow(t.gameObject);
				go._destroyed = true;
				foreach (Component c in go._components) c._destroyed = true;
				if (go.transform.parent != null) go.transform.parent._children.Remove(go.transform);
				_objects.Remove(go);
			} else if (obj is Transform) {
				DestroyNow(((Transform)obj).gameObject);
			} else if (obj is Component) {
				Component c = (Component)obj;
				c._destroyed = true;
				c.gameObject._components.Remove(c);
			} else {
				obj._destroyed = true;
			}
		}

		// ---- frame loop ----
		/// <summary>Runs one frame: Start, FixedUpdate and the physics step, Update, engine
		/// components, OnGUI, then destruction and a requested scene load.</summary>
		public static void Step() {
			frameCount++;
			Time.BeginFrame();
			Input.BeginFrame();
			Graphics.BeginFrame();
			foreach (MonoBehaviour mb in Behaviours()) {
				if (!mb._started && mb._awoken) { mb._started = true; Invoke(mb, "Start", null); }
			}
			while (Time.NextFixedStep()) {
				foreach (MonoBehaviour mb in Behaviours()) if (mb._started) Invoke(mb, "FixedUpdate", null);
				foreach (GameObject go in ActiveObjects()) {
					Rigidbody rb = go.GetComponent<Rigidbody>();
					if (rb) rb.PhysicsStep(Time.fixedDeltaTime);
				}
				if (contactFinder != null) contactFinder();
			}
			Time.EndFixed();
			foreach (MonoBehaviour mb in Behaviours()) if (mb._started) Invoke(mb, "Update", null);
			foreach (GameObject go in ActiveObjects())
				foreach (Component c in go._components.ToArray()) if (!c._destroyed) c.EngineUpdate();
			Event.current = new Event { type = EventType.Repaint };
			foreach (MonoBehaviour mb in Behaviours()) if (mb._started) Invoke(mb, "OnGUI", null);
			foreach (KeyValuePair<Object, float> d in _destroyQueue.ToArray()) {
				if (d.Value > Time.time) continue;
				_destroyQueue.Remove(d);
				if (d.Key) DestroyNow(d.Key);
			}
			if (_levelToLoad != null) {
				string level = _levelToLoad;
				_levelToLoad = null;
				foreach (GameObject go in _objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
				Camera._main = null;
				Application.loadedLevelName = level;
				if (sceneBuilder != null) sceneBuilder(level);
			}
		}
		/// <summary>Runs frames for the given game seconds (at timeScale 1).</summary>
		public static void Run(float seconds) {
			int frames = (int)Math.Round(seconds / Time.frameStep);
			for (int i = 0; i < frames; i++) Step();
		}
		static IEnumerable<MonoBehaviour> Behaviours() {
			foreach (GameObject go in ActiveObjects())
				foreach (Component c in go._components.ToArray())
					if (c is MonoBehaviour && !c._destroyed && ((MonoBehaviour)c).enabled) yield return (MonoBehaviour)c;
		}
		internal static void RequestLevel(string name) { _levelToLoad = name; }
	}

	public static partial class Time
	{
		/// <summary>Real seconds a frame stands for; the host may change it.</summary>
		public static float frameStep = 1f / 30f;
		static float _time, _deltaTime, _fixedTime;
		static bool _inFixed;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 1f / 30f;
		public static float time { get { return _inFixed ? _fixedTime : _time; } }
		public static float deltaTime { get { return _inFixed ? fixedDeltaTime : _deltaTime; } }
		public static int frameCount { get { return Engine.frameCount; } }
		internal static void Reset() { _time = _deltaTime = _fixedTime = 0; timeScale = 1f; _inFixed = false; }
		internal static void BeginFrame() { _deltaTime = frameStep * timeScale; _time += _deltaTime; }
		internal static bool NextFixedStep() {
			if (_fixedTime + fixedDeltaTime > _time + 1e-5f) { _inFixed = false; return false; }
			_fixedTime += fixedDeltaTime;
			_inFixed = true;
			return true;
		}
		internal static void EndFixed() { _inFixed = false; }
	}

	/// <summary>The mouse is what the host sets with SetMouse; button edges are found per frame.</summary>
	public static partial class Input
	{
		static Vector3 _mouse;
		static bool _pressed, _wasPressed, _down, _up;
		public static Vector3 mousePosition { get { return _mouse; } }
		public static bool GetMouseButton(int button) { return button == 0 && _pressed; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && _down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && _up; }
		public static void SetMouse(Vector2 position, bool pressed) { _mouse = new Vector3(position.x, position.y, 0); _pressed = pressed; }
		internal static void Reset() { _mouse = Vector3.zero; _pressed = _wasPressed = _down = _up = false; }
		/// <summary>Where the mouse went down last, as a GUI button needs both ends of a click inside it.</summary>
		internal static Vector3 downPosition;
		internal static void BeginFrame() { _down = _pressed && !_wasPressed; _up = !_pressed && _wasPressed; _wasPressed = _pressed; if (_down) downPosition = _mouse; }
	}

	public static partial class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}

	public enum RuntimePlatform { OSXEditor = 0, Android = 11 }
	public enum SystemLanguage { Chinese = 6, English = 10, Japanese = 22 }

	public static partial class Application
	{
		/// <summary>A device build: the sign-in and native paths run.</summary>
		public static bool isEditor { get { return false; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		/// <summary>The machine's language; the host may set another.</summary>
		public static SystemLanguage systemLanguage =
			CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English;
		public static string loadedLevelName = "";
		public static void LoadLevel(string name) { Engine.Record("LoadLevel " + name); Engine.RequestLevel(name); }
	}

	public static partial class Debug
	{
		public static void Log(object message) { Engine.Record("log: " + message); }
		public static void LogError(object message) { Engine.Record("error: " + message); }
	}

	/// <summary>Saved values, kept in a file (filePath) so that what one run saves the next run reads.</summary>
	public static partial class PlayerPrefs
	{
		public static string filePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> _values;
		static string _loadedFrom;

		static Dictionary<string, string> Values() {
			if (_values == null || _loadedFrom != filePath) {
				_values = new Dictionary<string, string>();
				_loadedFrom = filePath;
				if (File.Exists(filePath))
					foreach (string line in File.ReadAllLines(filePath)) {
						int tab = line.IndexOf('\t');
						if (tab > 0) _values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
					}
			}
			return _values;
		}
		/// <summary>A new run reads the file again.</summary>
		internal static void Reload() { _values = null; }
		static void Set(string key, string value) { Values()[key] = value; Save(); }
		static string Get(string key) { string v; return Values().TryGetValue(key, out v) ? v : null; }

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values()) lines.Add(Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value));
			File.WriteAllLines(filePath, lines);
		}
		public static bool HasKey(string key) { return Get(key) != null; }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue; }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key) ?? defaultValue; }
	}

	/// <summary>Reads Resources/&lt;path&gt;.&lt;ext&gt; beside the program; the extension gives the kind
	/// of asset. A .prefab lists its child paths, one a line; each child, or a root with none, gets a
	/// renderer. Nothing found gives null.</summary>
	public static partial class Resources
	{
		public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, Object> _cache = new Dictionary<string, Object>();
		internal static void ClearCache() { _cache.Clear(); }

		public static Object Load(string path) {
			Object asset;
			if (_cache.TryGetValue(path, out asset)) return asset;
			string dir = Path.Combine(folder, Path.GetDirectoryName(path) ?? "");
			string file = Path.GetFileName(path);
			if (Directory.Exists(dir)) {
				foreach (string f in Directory.GetFiles(dir, file + ".*")) {
					if (Path.GetFileNameWithoutExtension(f) != file) continue;
					asset = LoadFile(f, file);
					if (asset != null) break;
				}
			}
			_cache[path] = asset;
			return asset;
		}
		static Object LoadFile(string f, string name) {
			switch (Path.GetExtension(f).ToLowerInvariant()) {
			case ".csv": case ".txt": return new TextAsset(File.ReadAllText(f)) { name = name };
			case ".png": return new Texture2D(0, 0) { name = name };
			case ".mat": return new Material((Shader)null) { name = name };
			case ".physicmaterial": return new PhysicMaterial(name);
			case ".wav": return new AudioClip { name = name };
			case ".prefab":
				GameObject go = GameObject.CreatePrefab(name);
				go.AddComponent<Animation>();
				foreach (string line in File.ReadAllLines(f)) {
					Transform t = go.transform;
					foreach (string part in line.Trim().Split('/')) {
						if (part.Length == 0) continue;
						Transform next = t.Find(part);
						if (next == null) {
							next = GameObject.CreatePrefab(part).transform;
							next.SetParent(t, false);
							next.gameObject.AddComponent<MeshRenderer>().material = new Material((Shader)null) { name = part };
						}
						t = next;
					}
				}
				if (go.transform.childCount == 0) go.AddComponent<MeshRenderer>().material = new Material((Shader)null) { name = name };
				return go;
			}
			return null;
		}
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public partial class AsyncOperation { }

	public partial class TextAsset : Object
	{
		public readonly string text;
		public TextAsset(string text) { this.text = text; }
	}
}
