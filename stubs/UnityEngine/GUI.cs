// Stand-in for Unity's immediate GUI: it draws nothing, but records what each frame drew for the host, and answers clicks.
using System.Collections.Generic;

namespace UnityEngine
{
	// blank placeholders carry only a name
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class GUIStyle { }

	public class GUIContent
	{
		public string text;
		public Texture image;

		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
	}

	public enum ScaleMode { StretchToFill }

	public static class GUI
	{
		public static int depth;
		public static bool changed;
		// what the last frame drew: kind, text or texture name, rect
		public static List<string> drawn = new List<string>();
		internal static bool clickUsed;

		static string Name(Texture t) { return (object)t == null ? "" : "[" + t.name + "]"; }

		static void Draw(string kind, Rect r, string what) { drawn.Add(kind + " \"" + what + "\" at " + r); }

		// a click of this frame inside the rect, not yet used by another control
		static bool Clicked(Rect r)
		{
			if (clickUsed || !Input.mouseDown || !r.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) return false;
			clickUsed = true;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style) { Draw("label", position, text); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Draw("label", position, Name(image)); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { Draw("texture", position, Name(image)); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { Draw("texture", position, Name(image)); }

		public static bool Button(Rect position, string text, GUIStyle style) { Draw("button", position, text); return Clicked(position); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { Draw("button", position, Name(image)); return Clicked(position); }

		// the clicked cell, or the one selected before
		public static int SelectionGrid(Rect position, int selected, GUIContent[] contents, int xCount, GUIStyle style)
		{
			int rows = (contents.Length + xCount - 1) / xCount;
			float w = position.width / xCount, h = position.height / rows;
			for (int i = 0; i < contents.Length; i++)
			{
				Rect cell = new Rect(position.x + i % xCount * w, position.y + i / xCount * h, w, h);
				Draw("cell", cell, contents[i].text ?? Name(contents[i].image));
				if (Clicked(cell)) { selected = i; changed = true; }
			}
			return selected;
		}
	}
}
