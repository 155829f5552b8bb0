// Stand-in for the Unity engine (UnityEngine): builds GameObject trees from JSON layout files (".prefab").
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	internal static class Layout
	{
		private static readonly Dictionary<string, System.Type> types = new Dictionary<string, System.Type>();

		internal static GameObject Build(JObject source, bool live)
		{
			List<(Component, JObject)> made = new List<(Component, JObject)>();
			GameObject root;
			EngineHost.SuspendAwake++;
			try
			{
				root = BuildNode(source, null, live, made);
				foreach ((Component component, JObject data) in made)
				{
					SetMembers(component, data, root);
				}
			}
			finally
			{
				EngineHost.SuspendAwake--;
			}
			EngineHost.AwakeTree(root);
			return root;
		}

		private static GameObject BuildNode(JObject node, Transform parent, bool live, List<(Component, JObject)> made)
		{
			GameObject go = new GameObject((string)node["name"], live);
			go.layout = node;
			go.transform.Attach(parent);
			if (node["active"] != null && !(bool)node["active"])
			{
				go.SetActive(false);
			}
			if (node["components"] is JArray components)
			{
				foreach (JObject data in components)
				{
					System.Type type = FindType((string)data["type"]);
					if (type == null)
					{
						Debug.LogWarning("Layout " + go.name + ": no component type " + data["type"]);
						continue;
					}
					made.Add((go.AddComponent(type), data));
				}
			}
			if (node["children"] is JArray children)
			{
				foreach (JObject child in children)
				{
					BuildNode(child, go.transform, live, made);
				}
			}
			return go;
		}

		private static void SetMembers(Component component, JObject data, GameObject root)
		{
			System.Type type = component.GetType();
			foreach (JProperty p in data.Properties())
			{
				if (p.Name == "type")
				{
					continue;
				}
				// Only public fields and public settable properties are filled from the layout.
				// Unity's serializer sets private [SerializeField] fields too, but it never sets
				// properties.
				FieldInfo field = type.GetField(p.Name, BindingFlags.Instance | BindingFlags.Public);
				PropertyInfo property = field == null ? type.GetProperty(p.Name, BindingFlags.Instance | BindingFlags.Public) : null;
				System.Type memberType = field != null ? field.FieldType : property != null && property.CanWrite ? property.PropertyType : null;
				if (memberType == null)
				{
					Debug.LogWarning("Layout " + component.name + ": " + type.Name + " has no settable member " + p.Name);
					continue;
				}
				object value;
				if (p.Value.Type == JTokenType.String && ((string)p.Value).StartsWith("@"))
				{
					value = Reference(root, ((string)p.Value).Substring(1), memberType);
				}
				else
				{
					value = p.Value.ToObject(memberType);
				}
				if (field != null)
				{
					field.SetValue(component, value);
				}
				else
				{
					property.SetValue(component, value);
				}
			}
		}

		private static object Reference(GameObject root, string path, System.Type memberType)
		{
			Transform target = path.Length == 0 ? root.transform : root.transform.Find(path);
			if (target == null)
			{
				Debug.LogWarning("Layout " + root.name + ": no object at @" + path);
				return null;
			}
			if (memberType.IsAssignableFrom(typeof(GameObject)))
			{
				return target.gameObject;
			}
			if (memberType == typeof(Transform))
			{
				return target;
			}
			return target.gameObject.GetComponent(memberType);
		}

		private static System.Type FindType(string name)
		{
			lock (types)
			{
				if (types.TryGetValue(name, out System.Type cached))
				{
					return cached;
				}
				foreach (Assembly assembly in System.AppDomain.CurrentDomain.GetAssemblies())
				{
					System.Type[] all;
					try
					{
						all = assembly.GetTypes();
					}
					catch (ReflectionTypeLoadException e)
					{
						all = e.Types;
					}
					foreach (System.Type t in all)
					{
						if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
						{
							types[name] = t;
							return t;
						}
					}
				}
				return null;
			}
		}
	}
}
