// Engine stand-in: Unity's immediate-mode GUI (GUI, GUILayout), recording each control drawn and answering the host's clicks and typing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUISkin : Object { }

	public class GUIStyle
	{
		public string name;
		/// <summary>
		/// The string becomes a new style of that name; Unity instead looks the name up in the
		/// current skin.
		/// </summary>
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public sealed class GUILayoutOption { }

	public static class GUIUtility
	{
		public static int keyboardControl;
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		public static int depth;
		public static Color color = Color.white;
		static string nextName;
		static int textFields;
		static readonly Dictionary<string, int> named = new Dictionary<string, int>();

		internal static void Reset() { skin = null; depth = 0; color = Color.white; GUIUtility.keyboardControl = 0; }
		internal static void BeginPass() { textFields = 0; nextName = null; }

		internal static void Record(string kind, Rect rect, string text)
		{
			Engine.Drawn.Add(new Drawn { kind = kind, rect = rect, text = text });
			nextName = null;
		}

		internal static bool Clicked(string kind, Rect rect, string text)
		{
			Record(kind, rect, text);
			if (Engine.click == null || Engine.click != text || ++Engine.clickSeen < Engine.clickNth) return false;
			Engine.click = null;
			return true;
		}

		static string Name(Texture image) { return image ? image.name : ""; }

		public static void Box(Rect position, string text) { Record("Box", position, text); }
		public static void Box(Rect position, Texture image) { Record("Box", position, Name(image)); }
		public static void Label(Rect position, string text) { Record("Label", position, text); }
		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, Name(image)); }
		public static bool Button(Rect position, string text) { return Clicked("Button", position, text); }
		public static bool Toggle(Rect position, bool value, string text) { return Clicked("Toggle", position, text) ? !value : value; }

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Record("Slider", position, value.ToString());
			if (Engine.slider == null) return value;
			float v = Mathf.Clamp(Engine.slider.Value, Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue));
			Engine.slider = null;
			return v;
		}

		public static string TextField(Rect position, string text) { return TextField(position, text, -1); }

		// The host's text goes into the n-th field drawn in this pass, which then has the keyboard focus.
		public static string TextField(Rect position, string text, int maxLength)
		{
			int index = textFields++;
			string name = nextName;
			if (Engine.typed != null && Engine.typedField == index)
			{
				text = Engine.typed;
				Engine.typed = null;
				GUIUtility.keyboardControl = name != null ? Id(name) : 1000 + index;
			}
			if (maxLength >= 0 && text != null && text.Length > maxLength) text = text.Substring(0, maxLength);
			Record("TextField", position, text);
			return text;
		}

		static int Id(string name)
		{
			if (!named.TryGetValue(name, out int id)) named[name] = id = named.Count + 1;
			return id;
		}

		public static void SetNextControlName(string name) { nextName = name; }
		public static void FocusControl(string name) { GUIUtility.keyboardControl = string.IsNullOrEmpty(name) ? 0 : Id(name); }

		/// <summary>
		/// Calls func at once and returns clientRect unchanged; Unity returns the window's rect
		/// after any dragging.
		/// </summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Record("Window", clientRect, text);
			func(id);
			return clientRect;
		}
	}

	public static class GUILayout
	{
		/// <summary>
		/// The width is ignored, and the Begin/End layout calls below do nothing, so layout
		/// controls are recorded with an empty rect; Unity uses these to size and place controls.
		/// </summary>
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) { return scrollPosition; }
		public static void EndScrollView() { }
		public static void FlexibleSpace() { }
		public static void Space(float pixels) { }
		public static void Box(string text, params GUILayoutOption[] options) { GUI.Record("Box", new Rect(), text); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Record("Label", new Rect(), text); }
		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Clicked("Button", new Rect(), text); }
	}
}
