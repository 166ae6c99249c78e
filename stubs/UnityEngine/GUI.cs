// Stand-in for the Unity engine (not Unity itself): immediate-mode GUI. Nothing is rendered; each call
// is recorded in Engine.Drawn, and a click that the host queued makes the first matching button true.
namespace UnityEngine
{
	public static class GUI
	{
		public static Color color { get; set; } = Color.white;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.Drawn.Add($"button \"{text}\" {position}");
			return Engine.Clicked(position, text);
		}

		public static void Label(Rect position, string text, GUIStyle style) => Engine.Drawn.Add($"label \"{text}\" {position}");

		// A null texture draws nothing, as in Unity.
		public static void DrawTexture(Rect position, Texture image)
		{
			if (image != null) Engine.Drawn.Add($"texture {image.name} {position}" + (color.a < 1 ? $" alpha {color.a:0.00}" : ""));
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
}
