// Stand-in for the Unity engine (UnityEngine): loading layouts, textures and text from a Resources folder.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		private static readonly Dictionary<string, JObject> layouts = new Dictionary<string, JObject>();
		private static readonly List<Object> loaded = new List<Object>();

		public static string Root { get; set; } = Path.Combine(System.AppContext.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			string file = Path.Combine(Root, path);
			string shortName = Path.GetFileName(path);
			Object asset = null;
			// Each load of a prefab builds a fresh GameObject tree. Unity returns the same asset
			// object when the same path is loaded again.
			if (File.Exists(file + ".prefab"))
			{
				asset = Layout.Build(ReadLayout(file + ".prefab"), false);
			}
			else if (File.Exists(file + ".png"))
			{
				asset = ReadPng(file + ".png");
			}
			else if (File.Exists(file + ".txt"))
			{
				asset = new TextAsset(File.ReadAllText(file + ".txt"));
			}
			else if (File.Exists(file + ".json"))
			{
				asset = new TextAsset(File.ReadAllText(file + ".json"));
			}
			if (asset == null)
			{
				// Unity's Resources.Load returns null without logging anything when no asset is
				// found. This stub also prints a warning.
				Debug.LogWarning("Resources.Load: nothing found at " + path);
				return null;
			}
			if (!(asset is GameObject) || asset.name == null)
			{
				asset.name = shortName;
			}
			lock (loaded)
			{
				loaded.Add(asset);
			}
			return asset;
		}

		public static void UnloadAsset(Object asset)
		{
			lock (loaded)
			{
				loaded.Remove(asset);
			}
		}

		internal static void ClearCache()
		{
			lock (layouts)
			{
				layouts.Clear();
			}
			lock (loaded)
			{
				loaded.Clear();
			}
		}

		private static JObject ReadLayout(string file)
		{
			string full = Path.GetFullPath(file);
			lock (layouts)
			{
				if (!layouts.TryGetValue(full, out JObject layout))
				{
					layout = JObject.Parse(File.ReadAllText(full));
					layouts[full] = layout;
				}
				return layout;
			}
		}

		private static Texture2D ReadPng(string file)
		{
			byte[] head = new byte[24];
			int width = 0;
			int height = 0;
			using (FileStream stream = File.OpenRead(file))
			{
				if (stream.Read(head, 0, 24) == 24 && head[1] == 'P' && head[2] == 'N' && head[3] == 'G')
				{
					width = (head[16] << 24) | (head[17] << 16) | (head[18] << 8) | head[19];
					height = (head[20] << 24) | (head[21] << 16) | (head[22] << 8) | head[23];
				}
			}
			return new Texture2D(width, height);
		}
	}
}
