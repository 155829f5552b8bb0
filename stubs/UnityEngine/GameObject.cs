// Stand-in for the Unity engine (UnityEngine): a GameObject holding a Transform and components.
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();
		private readonly Transform ownTransform;
		private bool active = true;
		internal readonly bool live;
		internal JObject layout;

		private static readonly Dictionary<(System.Type, string), MethodInfo[]> messageCache = new Dictionary<(System.Type, string), MethodInfo[]>();

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool live)
		{
			this.name = name;
			this.live = live;
			ownTransform = new Transform();
			AttachComponent(ownTransform);
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!active || destroyed)
				{
					return false;
				}
				Transform parent = ownTransform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			active = value;
			if (value)
			{
				// SetActive(false) runs no OnDisable here. Unity calls OnDisable on the object's
				// behaviours when it is deactivated.
				EngineHost.AwakeTree(this);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(System.Type type)
		{
			Component c = (Component)System.Activator.CreateInstance(type);
			AttachComponent(c);
			if (c is MonoBehaviour)
			{
				EngineHost.AwakeTree(this);
			}
			return c;
		}

		private void AttachComponent(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (live)
			{
				EngineHost.Register(c);
			}
		}

		internal void RemoveComponent(Component c)
		{
			components.Remove(c);
			c.destroyed = true;
			EngineHost.Unregister(c);
		}

		internal void DestroyTree()
		{
			destroyed = true;
			foreach (Component c in components)
			{
				c.destroyed = true;
				EngineHost.Unregister(c);
			}
			foreach (Transform child in ownTransform.Children)
			{
				child.gameObject.DestroyTree();
			}
		}

		internal IEnumerable<Component> Components
		{
			get { return components.ToArray(); }
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		internal Component GetComponent(System.Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy)
			{
				return default(T);
			}
			T found = GetComponent<T>();
			if (found != null)
			{
				return found;
			}
			foreach (Transform child in ownTransform.Children)
			{
				found = child.gameObject.GetComponentInChildren<T>();
				if (found != null)
				{
					return found;
				}
			}
			return default(T);
		}

		public void SendMessage(string method)
		{
			Send(method, null, false);
		}

		public void SendMessage(string method, object arg)
		{
			Send(method, arg, true);
		}

		private void Send(string method, object arg, bool hasArg)
		{
			// If no component has a matching method, the message is silently dropped. By default,
			// Unity's SendMessage logs an error when nothing receives it.
			foreach (Component c in Components)
			{
				if (c.destroyed)
				{
					continue;
				}
				foreach (MethodInfo m in MessageMethods(c.GetType(), method))
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0)
					{
						EngineHost.Call(m, c, null);
					}
					else if (hasArg && (arg == null ? !ps[0].ParameterType.IsValueType || System.Nullable.GetUnderlyingType(ps[0].ParameterType) != null : ps[0].ParameterType.IsInstanceOfType(arg)))
					{
						EngineHost.Call(m, c, new object[] { arg });
					}
				}
			}
		}

		private static MethodInfo[] MessageMethods(System.Type type, string method)
		{
			lock (messageCache)
			{
				if (messageCache.TryGetValue((type, method), out MethodInfo[] cached))
				{
					return cached;
				}
				List<MethodInfo> found = new List<MethodInfo>();
				HashSet<string> seen = new HashSet<string>();
				for (System.Type t = type; t != null; t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						ParameterInfo[] ps = m.GetParameters();
						if (m.Name != method || ps.Length > 1 || m.ContainsGenericParameters)
						{
							continue;
						}
						string signature = ps.Length == 0 ? "" : ps[0].ParameterType.FullName;
						if (seen.Add(signature))
						{
							found.Add(m);
						}
					}
				}
				cached = found.ToArray();
				messageCache[(type, method)] = cached;
				return cached;
			}
		}
	}
}
