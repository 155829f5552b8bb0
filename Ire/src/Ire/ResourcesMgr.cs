using System.Collections.Generic;
using UnityEngine;

namespace Ire
{
	/// <summary>
	/// Loads each resource once and keeps it until it is unloaded.
	/// </summary>
	public static class ResourcesMgr
	{
		static Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object LoadResource(string path)
		{
			Object resource;
			if (!cache.TryGetValue(path, out resource))
			{
				resource = Resources.Load(path);
				cache.Add(path, resource);
			}
			return resource;
		}

		public static void UnLoadResource(string path)
		{
			Object resource;
			if (cache.TryGetValue(path, out resource))
			{
				cache.Remove(path);
				Resources.UnloadAsset(resource);
			}
		}
	}
}
