// A stand-in for the Unity engine, written for this game's scripts: the immediate-mode GUI, the
// screen and the mouse. Controls are hit-tested against the frame's click and recorded in place of
// drawing them.
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = "";
	}

	public class GUISkin : Object
	{
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Input
	{
		internal static bool clicked;
		public static bool GetMouseButtonDown(int button) => button == 0 && clicked;
	}

	public static class GUIUtility
	{
		/// <summary>Turns the GUI matrix by angle degrees about a point.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			var pivot = new Vector3(pivotPoint.x, pivotPoint.y, 0);
			GUI.matrix = Matrix4x4.TRS(pivot, Quaternion.Euler(0, 0, angle), Vector3.one)
				* Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white;
		public static GUISkin skin;
		/// <summary>The frame's click on the screen, until a control takes it.</summary>
		internal static Vector2? click;

		public static void Box(Rect position, string text, GUIStyle style) => Control("Box", position, text, style, false);
		public static void Label(Rect position, string text, GUIStyle style) => Control("Label", position, text, style, false);
		public static bool Button(Rect position, string text, GUIStyle style) => Control("Button", position, text, style, true) != null;

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style) =>
			Control("Toggle", position, text, style, true) != null ? !value : value;

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Vector2? p = Control("HorizontalSlider", position, value.ToString("0.##", CultureInfo.InvariantCulture), null, true);
			return p == null ? value : Mathf.Lerp(leftValue, rightValue, (p.Value.x - position.x) / position.width);
		}

		/// <summary>Records the control with its rect in screen pixels; a control that takes clicks
		/// takes the frame's click when it falls in its rect, and returns the point in GUI units.</summary>
		static Vector2? Control(string kind, Rect r, string text, GUIStyle style, bool takesClicks)
		{
			Vector3[] corners = { new Vector3(r.x, r.y, 0), new Vector3(r.x + r.width, r.y, 0), new Vector3(r.x, r.y + r.height, 0), new Vector3(r.x + r.width, r.y + r.height, 0) };
			corners = corners.Select(matrix.MultiplyPoint3x4).ToArray();
			float left = corners.Min(c => c.x), top = corners.Min(c => c.y);
			Player.drawn.Add((kind, text, style?.name, new Rect(left, top, corners.Max(c => c.x) - left, corners.Max(c => c.y) - top)));
			if (!takesClicks || click == null) return null;
			Vector3 p = matrix.inverse.MultiplyPoint3x4(new Vector3(click.Value.x, click.Value.y, 0));
			if (!r.Contains(new Vector2(p.x, p.y))) return null;
			click = null;
			return new Vector2(p.x, p.y);
		}
	}
}
