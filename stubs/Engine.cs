// Engine stand-in: the host side (scene, frame loop, input, GUI clicks and typing, log, level builders) and Unity's
// static services (Time, Debug, Input, Event, Application, PlayerPrefs, Screen, Cursor, Random).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// What the running program is asked to do by whoever runs it: the example's commands and the tests.
	public static partial class Engine
	{
		public const float Step = 1f / 60f;
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(MonoBehaviour owner, string method, float at, float repeat)> invokes = new List<(MonoBehaviour, string, float, float)>();
		static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		static readonly Dictionary<int, (string name, Action build)> levels = new Dictionary<int, (string, Action)>();
		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly List<AsyncOperation> asyncLoads = new List<AsyncOperation>();
		internal static string click, typed, pendingLevel;
		internal static int typedField, clickNth, clickSeen;
		internal static float? slider;
		internal static int frame;

		public static readonly List<string> Log = new List<string>();
		public static readonly List<Drawn> Drawn = new List<Drawn>();
		public static bool QuitRequested { get; internal set; }

		public static void Reset()
		{
			foreach (GameObject go in Objects.ToList()) go.DestroyNow();
			Objects.Clear(); asyncLoads.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); levels.Clear();
			held.Clear(); down.Clear(); up.Clear(); axes.Clear(); Log.Clear(); Drawn.Clear();
			click = typed = pendingLevel = null; slider = null; frame = 0; QuitRequested = false; mouseOver = mouseDown = null;
			Time.Reset(); Input.mousePosition = Vector3.zero; PlayerPrefs.DeleteAll(); Screen.Reset(); GUI.Reset();
			Application.loadedLevel = 0; Application.loadedLevelName = ""; Random.Seed(0);
			Network.Reset(); Physics.pairs.Clear(); QualitySettings.currentLevel = QualityLevel.Good;
			RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f); AudioListener.volume = 1f; Cursor.visible = true;
		}

		// Level i (and its name) is built by this code when LoadLevel asks for it.
		public static void RegisterLevel(int index, string name, Action build) { levels[index] = (name, build); }

		public static void LoadLevelNow(int index)
		{
			foreach (GameObject go in Objects.ToList()) go.DestroyNow();
			coroutines.Clear(); invokes.Clear(); destroys.Clear(); Physics.pairs.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = levels.TryGetValue(index, out var level) ? level.name : "";
			level.build?.Invoke();
		}

		internal static int LevelIndex(string name) { foreach (var l in levels) if (l.Value.name == name) return l.Key; return -1; }

		// Input: keys, mouse buttons ("mouse 0") and named buttons share one set of held names.
		public static void Hold(string name) { if (held.Add(name)) down.Add(name); }
		public static void Release(string name) { if (held.Remove(name)) up.Add(name); }
		public static void Press(string name) { Hold(name); Frame(); Release(name); }

		public static void SetAxis(string name, float value)
		{
			axes[name] = value;
			if (value != 0f) Hold(name); else Release(name);
		}

		public static void MouseAt(float x, float y) { Input.mousePosition = new Vector3(x, y, 0f); }

		// GUI: the n-th control drawn with this label returns true on the next OnGUI pass.
		public static void Click(string label, int n = 1) { click = label; clickNth = n; clickSeen = 0; }
		// Text for the n-th text field drawn on the next OnGUI pass.
		public static void Type(string text, int field = 0) { typed = text; typedField = field; }
		public static void Slide(float value) { slider = value; }

		public static IEnumerable<Drawn> Controls(string kind) { return Drawn.Where(d => d.kind == kind); }
		public static bool Shows(string text) { return Drawn.Any(d => d.text == text); }

		public static void Run(float seconds) { for (int i = 0, n = (int)Math.Round(seconds / Step); i < n; i++) Frame(); }

		public static void Frame()
		{
			frame++;
			Time.Advance(Step);
			Network.Deliver();
			Each(mb => { if (!mb.started) { mb.started = true; mb.Receive("Start", null); } });
			MouseEvents();
			if (Time.timeScale > 0f)
			{
				// FixedUpdate runs once per rendered frame with that frame's own step, and not at
				// all while timeScale is zero, unlike Unity, which runs it on a separate fixed
				// timestep, zero or more times per frame.
				Each(mb => { if (mb.started) mb.Receive("FixedUpdate", null); });
				Physics.Step(Time.deltaTime);
			}
			Each(mb => { if (mb.started) mb.Receive("Update", null); });
			RunInvokes();
			RunCoroutines(false);
			foreach (GameObject go in Objects.ToList())
				if (go.activeInHierarchy) foreach (Animation a in go.GetComponents<Animation>()) if (a.enabled) a.Sample();
			Each(mb => { if (mb.started) mb.Receive("LateUpdate", null); });
			DrawGui();
			RunCoroutines(true);
			down.Clear(); up.Clear();
			foreach (var d in destroys.ToList())
				if (d.at <= Time.time) { destroys.Remove(d); d.obj.DestroyNow(); }
			foreach (AsyncOperation op in asyncLoads.ToList())
				if (op.allowSceneActivation) { asyncLoads.Remove(op); pendingLevel = op.level; }
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevelNow(int.TryParse(level, out int i) ? i : LevelIndex(level));
			}
		}

		static GameObject mouseOver, mouseDown;

		// The object whose collider the main camera's ray through the mouse hits gets OnMouseEnter, OnMouseOver
		// each frame and OnMouseExit when the mouse leaves it; mouse button 0 sends it OnMouseDown, and OnMouseUp on release.
		static void MouseEvents()
		{
			Camera cam = Camera.main;
			GameObject hit = cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out RaycastHit h) ? h.collider.gameObject : null;
			if (mouseOver != hit)
			{
				if (mouseOver) mouseOver.SendMessage("OnMouseExit", null, SendMessageOptions.DontRequireReceiver);
				if (hit) hit.SendMessage("OnMouseEnter", null, SendMessageOptions.DontRequireReceiver);
				mouseOver = hit;
			}
			if (hit) hit.SendMessage("OnMouseOver", null, SendMessageOptions.DontRequireReceiver);
			if (hit && Input.GetMouseButtonDown(0)) { mouseDown = hit; hit.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver); }
			if (mouseDown && Input.GetMouseButtonUp(0)) { mouseDown.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver); mouseDown = null; }
		}

		static void Each(Action<MonoBehaviour> call)
		{
			foreach (GameObject go in Objects.ToList())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToList())
					if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed && go.activeInHierarchy) call(mb);
			}
		}

		// Every script of every active object gets the message (network events, broadcasts from the host).
		internal static void Broadcast(string message, object arg)
		{
			foreach (GameObject go in Objects.ToList()) if (go.activeInHierarchy) go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}

		static void DrawGui()
		{
			Drawn.Clear();
			GUI.BeginPass();
			Each(mb => { if (mb.started && mb.Has("OnGUI")) { GUI.depth = 0; mb.Receive("OnGUI", null); } });
			click = typed = null;
			slider = null;
			Event.current = null;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine, startedFrame = frame };
			Resume(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Resume(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Exception(e); more = false; }
			if (!more) { co.done = true; return; }
			object y = co.routine.Current;
			co.waitFor = y;
			co.resumeAt = y is WaitForSeconds w ? Time.time + w.seconds : 0f;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done || !co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
				if ((co.waitFor is WaitForEndOfFrame) != endOfFrame || co.startedFrame == frame && !endOfFrame) continue;
				if (co.waitFor is WaitForSeconds && Time.time < co.resumeAt) continue;
				if (co.waitFor is Coroutine inner && !inner.done) continue;
				if (co.waitFor is AsyncOperation op && !op.isDone) continue;
				Resume(co);
				if (co.done) coroutines.Remove(co);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat) { invokes.Add((owner, method, Time.time + time, repeat)); }

		static void RunInvokes()
		{
			foreach (var i in invokes.ToList())
			{
				if (!i.owner) { invokes.Remove(i); continue; }
				if (i.at > Time.time || !i.owner.gameObject.activeInHierarchy) continue;
				invokes.Remove(i);
				if (i.repeat > 0f) invokes.Add((i.owner, i.method, i.at + i.repeat, i.repeat));
				i.owner.Receive(i.method, null);
			}
		}

		// A script's exception is logged and the frame goes on, as in the engine.
		internal static void Call(MonoBehaviour owner, MethodInfo m, object[] args)
		{
			try
			{
				if (m.Invoke(owner, args) is IEnumerator routine) owner.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Exception(e.InnerException); }
		}

		static void Exception(Exception e) { Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }

		// An object outside the scene that Instantiate copies into it, as a prefab asset is.
		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name);
			go.asset = true;
			return go;
		}

		internal static void ScheduleDestroy(Object obj, float t) { destroys.Add((obj, Time.time + t)); }

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		// Scripts look components up by class name every frame: each name is searched for once.
		internal static Type FindType(string name)
		{
			if (types.TryGetValue(name, out Type known)) return known;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return types[name] = t;
			}
			return null;
		}

		internal static object Convert(object value, Type to)
		{
			if (value == null) return to.IsValueType ? Activator.CreateInstance(to) : null;
			if (to.IsInstanceOfType(value) || !(value is IConvertible) || !typeof(IConvertible).IsAssignableFrom(to) || to.IsEnum) return value;
			return System.Convert.ChangeType(value, to);
		}
	}

	public class Drawn
	{
		public string kind, text;
		public Rect rect;
		public override string ToString() { return kind + " \"" + text + "\""; }
	}

	public static class Time
	{
		static float scale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value; } }

		internal static void Advance(float step)
		{
			deltaTime = step * scale;
			time += deltaTime;
		}

		internal static void Reset() { time = deltaTime = 0f; scale = 1f; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log.Add(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Log("Error: " + message); }
	}

	public enum KeyCode { None = 0, Return = 13, Escape = 27, Space = 32, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325 }

	public static class Input
	{
		public static Vector3 mousePosition { get; set; }

		static string Name(KeyCode key)
		{
			return key >= KeyCode.Mouse0 ? "mouse " + (key - KeyCode.Mouse0) : key.ToString().ToLowerInvariant();
		}

		public static bool GetKey(string name) { return Engine.held.Contains(name); }
		public static bool GetKeyDown(string name) { return Engine.down.Contains(name); }
		public static bool GetKeyUp(string name) { return Engine.up.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(Name(key)); }
		/// <summary>
		/// A button is read as a held name like any key, with no input manager behind it; Unity
		/// maps a button name to its configured keys and throws for one that is not set up.
		/// </summary>
		public static bool GetButton(string name) { return GetKey(name); }
		public static bool GetButtonDown(string name) { return GetKeyDown(name); }
		public static bool GetButtonUp(string name) { return GetKeyUp(name); }
		public static bool GetMouseButton(int button) { return GetKey("mouse " + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown("mouse " + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp("mouse " + button); }
		/// <summary>
		/// An axis that was never set reads 0 here and changes only through SetAxis, unlike Unity,
		/// which throws for an axis that is not set up in the input manager.
		/// </summary>
		public static float GetAxis(string name) { return Engine.axes.TryGetValue(name, out float v) ? v : 0f; }
		public static bool anyKey { get { return Engine.held.Count > 0; } }

		internal static KeyCode PressedKey()
		{
			foreach (KeyCode k in Enum.GetValues(typeof(KeyCode))) if (k != KeyCode.None && GetKeyDown(k)) return k;
			return KeyCode.None;
		}
	}

	public class Event
	{
		static Event current_;
		public KeyCode keyCode;
		public static Event current
		{
			get
			{
				if (current_ == null)
				{
					current_ = new Event { keyCode = Input.PressedKey() };
				}
				return current_;
			}
			internal set { current_ = value; }
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string level;
		public bool allowSceneActivation = true;
		public bool isDone { get { return Application.loadedLevelName == level && Engine.pendingLevel == null; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(int index) { Debug.Log("LoadLevel " + index); Engine.pendingLevel = index.ToString(); }

		// The level activates at the end of a frame once allowSceneActivation is true.
		public static AsyncOperation LoadLevelAsync(string name)
		{
			Debug.Log("LoadLevelAsync " + name);
			var op = new AsyncOperation { level = name };
			Engine.asyncLoads.Add(op);
			return op;
		}

		public static float GetStreamProgressForLevel(string name) { return 1f; }
		/// <summary>
		/// OpenURL only logs the address and opens nothing, unlike Unity, which opens it in the
		/// browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		/// <summary>
		/// Quit only logs and sets QuitRequested, which the example's input loop stops on, unlike
		/// Unity, which closes the player.
		/// </summary>
		public static void Quit() { Debug.Log("Quit"); Engine.QuitRequested = true; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs live only in memory and Engine.Reset clears them, unlike Unity, which saves them
		/// between runs.
		/// </summary>
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();

		static T Get<T>(string key, T fallback) { return store.TryGetValue(key, out object v) && v is T t ? t : fallback; }

		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { store[key] = value; }
		public static void SetFloat(string key, float value) { store[key] = value; }
		public static void SetString(string key, string value) { store[key] = value; }
		public static bool HasKey(string key) { return store.ContainsKey(key); }
		public static void DeleteAll() { store.Clear(); }
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; set; }
		public static bool lockCursor { get; set; }
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }

		public static void SetResolution(int w, int h, bool full)
		{
			width = w;
			height = h;
			fullScreen = full;
		}

		/// <summary>
		/// The screen starts at 1024 by 768, windowed, and changes only through SetResolution,
		/// unlike Unity, where it follows the real window.
		/// </summary>
		internal static void Reset() { SetResolution(1024, 768, false); lockCursor = false; }
	}

	public enum CursorMode { Auto, ForceSoftware }

	public static class Cursor
	{
		public static bool visible = true;
		public static Texture2D texture;
		/// <summary>
		/// Only the texture is kept; the hotspot and mode are ignored, unlike Unity, which draws
		/// the cursor with them.
		/// </summary>
		public static void SetCursor(Texture2D tex, Vector2 hotspot, CursorMode mode) { texture = tex; }
	}

	public static class Random
	{
		/// <summary>
		/// The generator starts from seed 0 and Engine.Reset reseeds it with 0, so every run draws
		/// the same numbers, unlike Unity, which seeds differently at each launch.
		/// </summary>
		static System.Random random = new System.Random(0);
		internal static void Seed(int seed) { random = new System.Random(seed); }
		public static float value { get { return (float)random.NextDouble(); } }
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
		/// <summary>
		/// value lies in [0, 1) here, so this never returns max, unlike Unity's float Range and
		/// value, which can return both ends.
		/// </summary>
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}
