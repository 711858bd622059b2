// Stand-in for Unity's UnityEngine (see shared/standin.md): immediate-mode GUI calls, recorded in
// Host.Drawn instead of being drawn; a button answers to a click in its rect.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	/// <summary>
	/// Box, Label and Button record their text, DrawTexture its texture's name.
	/// </summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static int depth;

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Host.Drawn.Add(text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.Drawn.Add(text);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Drawn.Add(text);
			if (!Host.clicked)
				return false;
			// Screen space has y up, GUI space y down, scaled and moved by the matrix.
			Vector3 point = Input.mousePosition;
			return position.Contains(new Vector2((point.x - matrix.translation.x) / matrix.scale.x, (Screen.height - point.y - matrix.translation.y) / matrix.scale.y));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			if (image != null)
				Host.Drawn.Add(image.name);
		}
	}
}
