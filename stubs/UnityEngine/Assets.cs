// Stand-in for the Unity engine (UnityEngine): asset types (text, textures, meshes).
namespace UnityEngine
{
	public class TextAsset : Object
	{
		internal TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public int width { get; }

		public int height { get; }
	}

	public class Mesh : Object
	{
	}
}
