// Stand-in for UnityEngine's immediate-mode GUI and gizmos (GUI, GUIStyle, Texture2D, Gizmos):
// records what is drawn, and a Button is pressed by a click inside its rect as scaled by GUI.matrix.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;
	}

	public class Texture2D : Object { }

	/// <summary>One thing drawn in a GUI or gizmo pass.</summary>
	public class Drawn
	{
		public string kind, text, style;
		public Rect rect;

		public override string ToString()
		{
			return kind + " " + style + " " + rect + (string.IsNullOrEmpty(text) ? "" : " \"" + text + "\"");
		}
	}

	public static class GUI
	{
		public static int depth;
		public static Matrix4x4 matrix;
		/// <summary>The click of this frame in GUI pixels, until a button takes it.</summary>
		internal static Vector3? click;

		static Rect Draw(string kind, Rect r, string text, string style)
		{
			var s = matrix.scale;
			var t = matrix.translation;
			var rect = new Rect(r.x * s.x + t.x, r.y * s.y + t.y, r.width * s.x, r.height * s.y);
			Engine.drawn.Add(new Drawn { kind = kind, text = text, style = style, rect = rect });
			return rect;
		}

		public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, text, style.name); }

		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text, style.name); }

		public static void DrawTexture(Rect position, Texture2D image) { Draw("Texture", position, null, image.name); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			var r = Draw("Button", position, text, style.name);
			if (click == null || !r.Contains(click.Value.x, click.Value.y))
				return false;
			click = null;
			return true;
		}
	}

	public static class Gizmos
	{
		public static Color color;
		internal static List<Drawn> drawn = new List<Drawn>();

		public static void DrawSphere(Vector3 center, float radius)
		{
			drawn.Add(new Drawn { kind = "Sphere", text = center + " radius " + radius, style = color.ToString() });
		}

		public static void DrawLine(Vector3 from, Vector3 to)
		{
			drawn.Add(new Drawn { kind = "Line", text = from + " to " + to, style = color.ToString() });
		}
	}
}
