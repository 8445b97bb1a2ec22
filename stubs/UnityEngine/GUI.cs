// Stand-in for the Unity engine: immediate-mode GUI. Nothing is drawn; every call is recorded for the
// host, and a pending click is taken by the first button whose rectangle holds it.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GUIStyleState
	{
		public Color textColor;
	}

	public sealed class GUIStyle
	{
		public string name = string.Empty;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();

		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public sealed class GUISkin : Object
	{
		public Font font;
		public GUIStyle label = new GUIStyle { name = "label" };
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.TryGetValue(styleName, out GUIStyle s)) styles[styleName] = s = new GUIStyle { name = styleName };
			return s;
		}
	}

	// One recorded GUI call of the last frame.
	public sealed class GUICall
	{
		public string kind;
		public Rect rect;
		public string text;
		public Texture image;
		public override string ToString() { return kind + " " + rect + " " + (image != null ? image.name : "\"" + text + "\""); }
	}

	public static class GUI
	{
		static GUISkin current;
		internal static readonly GUISkin defaultSkin = new GUISkin { name = "default" };

		public static int depth;

		// Null brings back the default skin, as in Unity.
		public static GUISkin skin
		{
			get { return current ?? defaultSkin; }
			set { current = value; }
		}

		static void Record(string kind, Rect r, string text, Texture image)
		{
			Engine.drawn.Add(new GUICall { kind = kind, rect = r, text = text, image = image });
		}

		public static void Label(Rect position, string text) { Record("Label", position, text, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, null); }
		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text, null); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Record("Box", position, null, image); }
		public static void DrawTexture(Rect position, Texture image) { Record("DrawTexture", position, null, image); }

		public static bool Button(Rect position, Texture image) { return Press(position, null, image); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Press(position, null, image); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Press(position, text, null); }

		static bool Press(Rect position, string text, Texture image)
		{
			Record("Button", position, text, image);
			if (Engine.click == null || !position.Contains(Engine.click.Value)) return false;
			Engine.click = null;
			return true;
		}
	}
}
