// Stand-in for the Unity editor (UnityEditor): the editor's icons and textures, and its layout groups and fields.
using UnityEngine;

namespace UnityEditor
{
	public static class EditorGUIUtility
	{
		static Texture2D white;

		public static Texture2D whiteTexture
		{
			get { return white ?? (white = new Texture2D(1, 1) { name = "white" }); }
		}

		public static GUIContent IconContent(string name)
		{
			return new GUIContent("", new Texture2D(1, 1) { name = name });
		}
	}

	public static class EditorGUILayout
	{
		public static void BeginVertical()
		{
		}

		public static void EndVertical()
		{
		}

		public static void BeginHorizontal()
		{
			GUIPass.BeginRow();
		}

		public static void EndHorizontal()
		{
			GUIPass.EndRow();
		}

		public static int IntField(int value)
		{
			return GUIPass.IntField(value);
		}
	}
}
