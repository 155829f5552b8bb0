// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine, in the editor's assembly here): labels, spaces,
// buttons, styles, contents and the system copy buffer, drawn into the running pass of an EditorWindow.
using UnityEditor;

namespace UnityEngine
{
	public enum TextAnchor
	{
		MiddleCenter = 4
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUIContent
	{
		public string text;
		public Texture image;

		public GUIContent(string text, Texture image)
		{
			this.text = text;
			this.image = image;
		}
	}

	public sealed class GUILayoutOption
	{
		internal GUILayoutOption()
		{
		}
	}

	public static class GUILayout
	{
		public static void Label(string text, GUIStyle style)
		{
			GUIPass.Draw(text);
		}

		public static void Space(float pixels)
		{
		}

		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			return GUIPass.Button(text);
		}

		public static GUILayoutOption Height(float height)
		{
			return new GUILayoutOption();
		}
	}

	public static class GUI
	{
		public static Color backgroundColor = Color.white;
	}

	public static class GUIUtility
	{
		public static string systemCopyBuffer = "";
	}
}
