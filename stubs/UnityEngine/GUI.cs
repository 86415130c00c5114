// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI. Each call is recorded for the frame that drew it,
// and Button and Toggle answer a click that the host queued for their label.
using System;

namespace UnityEngine
{
	public static class GUI
	{
		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin();

		public static void Box(Rect position, string text) => Box(position, text, skin.box);

		public static void Box(Rect position, string text, GUIStyle style) => Engine.Draw("Box", text, style != skin.box || style.font != null ? style : null);

		public static bool Button(Rect position, string text)
		{
			Engine.Draw("Button", text, skin.button.font != null ? skin.button : null);
			// Only a click queued for this exact label counts, wherever the rectangle is; Unity's
			// Button tests the mouse against the position instead.
			return Engine.TakeClick(text);
		}

		public static bool Toggle(Rect position, bool value, string text)
		{
			bool on = Engine.TakeClick(text) ? !value : value;
			Engine.Draw("Toggle", text + (on ? " (on)" : " (off)"), null);
			return on;
		}

		public static void DrawTexture(Rect position, Texture image) => Engine.Draw("DrawTexture", $"{image?.name}, alpha {color.a:F2}", null);
	}

	public class GUIStyle
	{
		public string name;
		public Font font;
		public int fontSize;

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			font = other.font;
			fontSize = other.fontSize;
		}

		public override string ToString() => font == null ? name : $"{name}, {font.name} {fontSize}";
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle { name = "box" };
		public GUIStyle button = new GUIStyle { name = "button" };
		public GUIStyle label = new GUIStyle { name = "label" };

		public GUIStyle GetStyle(string styleName) => styleName switch
		{
			"box" => box,
			"button" => button,
			"label" => label,
			_ => throw new ArgumentException("no style " + styleName),
		};
	}
}
