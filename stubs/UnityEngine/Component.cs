// Stand-in for the Unity engine (UnityEngine): components and the Transform hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public void SendMessage(string method)
		{
			gameObject.SendMessage(method);
		}

		public void SendMessage(string method, object arg)
		{
			gameObject.SendMessage(method, arg);
		}
	}

	public class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public void SetParent(Transform parent)
		{
			Attach(parent);
			EngineHost.AwakeTree(gameObject);
		}

		internal void Attach(Transform parent)
		{
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = parent;
			if (parent != null)
			{
				parent.children.Add(this);
			}
		}

		internal IEnumerable<Transform> Children
		{
			get { return children.ToArray(); }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform Find(string name)
		{
			Transform current = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in current.children)
				{
					if (child.name == part)
					{
						next = child;
						break;
					}
				}
				if (next == null)
				{
					return null;
				}
				current = next;
			}
			return current;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting enabled here only stores the flag, so no OnEnable or OnDisable runs. Unity calls
		/// those methods when the value changes.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			// The routine starts here even when the GameObject is inactive. Unity refuses to start
			// a coroutine on an inactive GameObject and logs an error instead.
			return EngineHost.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			EngineHost.StopCoroutines(this);
		}
	}
}
