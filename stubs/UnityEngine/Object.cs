// Stand-in for the Unity engine (UnityEngine): the base of every engine object, with finding, copying and destroying.
namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// A destroyed object compares equal to null, as in the engine.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (Component c in EngineHost.Registry)
			{
				if (c is T found && c.gameObject.activeInHierarchy)
				{
					return found;
				}
			}
			return null;
		}

		public static GameObject Instantiate(GameObject prefab)
		{
			if (prefab == null || prefab.layout == null)
			{
				throw new System.ArgumentException("Instantiate needs a GameObject loaded from a layout (.prefab)");
			}
			return Layout.Build(prefab.layout, true);
		}

		/// <summary>
		/// Destroy takes effect at once here: the object compares equal to null straight after the
		/// call. Unity defers destruction until the end of the current frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject go)
			{
				go.transform.Attach(null);
				go.DestroyTree();
			}
			else if (o is Transform)
			{
				Debug.LogWarning("A Transform cannot be destroyed; destroy its GameObject");
			}
			else if (o is Component c)
			{
				c.gameObject.RemoveComponent(c);
			}
		}
	}
}
