// A stand-in for the Unity engine's immediate-mode GUI (UnityEngine.GUI and GUIStyle), which
// draws nothing: each call is recorded in GUI.drawn, in screen coordinates, for a caller to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public bool stretchWidth = true;
		public float fixedWidth;
		public float fixedHeight;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIDrawn
	{
		public string what;
		public Rect rect;
		public string text;
		public Texture image;
	}

	public static class GUI
	{
		public static List<GUIDrawn> drawn = new List<GUIDrawn>();
		static Stack<Vector2> groups = new Stack<Vector2>();

		static void Record(string what, Rect position, string text, Texture image)
		{
			Vector2 offset = groups.Count > 0 ? groups.Peek() : new Vector2(0, 0);
			drawn.Add(new GUIDrawn { what = what, rect = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height), text = text, image = image });
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Record("Label", position, text, null);
		}

		public static void Box(Rect position, string text)
		{
			Record("Box", position, text, null);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("DrawTexture", position, null, image);
		}

		/// <summary>
		/// Only shifts later rects by the group's origin, nested groups adding up; Unity also clips
		/// drawing to the group, which this stub does not.
		/// </summary>
		public static void BeginGroup(Rect position)
		{
			Vector2 offset = groups.Count > 0 ? groups.Peek() : new Vector2(0, 0);
			groups.Push(new Vector2(offset.x + position.x, offset.y + position.y));
		}

		public static void EndGroup()
		{
			groups.Pop();
		}
	}
}
