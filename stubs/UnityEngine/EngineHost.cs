// Stand-in for the Unity engine (UnityEngine): the host loop that drives frames, lifecycle calls and coroutines (not a Unity type).
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<Component> Registry = new List<Component>();
		internal static double Now;
		internal static int SuspendAwake;
		private static int frameCount;
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly Dictionary<(System.Type, string), MethodInfo> lifecycle = new Dictionary<(System.Type, string), MethodInfo>();

		public static void Frame(float deltaTime = 0.1f)
		{
			frameCount++;
			Now += deltaTime;
			List<MonoBehaviour> snapshot = new List<MonoBehaviour>();
			foreach (Component c in Registry)
			{
				if (c is MonoBehaviour b)
				{
					snapshot.Add(b);
				}
			}
			foreach (MonoBehaviour b in snapshot)
			{
				if (!b.started && Runs(b))
				{
					b.started = true;
					CallLifecycle(b, "Start");
				}
			}
			foreach (MonoBehaviour b in snapshot)
			{
				if (b.started && Runs(b))
				{
					CallLifecycle(b, "Update");
				}
			}
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done)
				{
					continue;
				}
				// While its GameObject is inactive, a coroutine here is only skipped and carries
				// on once the object is active again. Unity stops the coroutine when the object is
				// deactivated.
				if (co.owner.destroyed || co.owner.gameObject.destroyed)
				{
					co.done = true;
				}
				else if (co.owner.gameObject.activeInHierarchy && frameCount >= co.resumeFrame && Now + 1e-5 >= co.resumeTime)
				{
					Step(co);
				}
			}
			coroutines.RemoveAll(co => co.done);
		}

		public static void Run(float seconds, float deltaTime = 0.1f)
		{
			double end = Now + seconds;
			while (Now + 1e-5 < end)
			{
				Frame(deltaTime);
			}
		}

		public static bool RunUntil(System.Func<bool> done, float maxSeconds = 30f)
		{
			double end = Now + maxSeconds;
			while (true)
			{
				if (done())
				{
					return true;
				}
				if (Now + 1e-5 >= end)
				{
					return false;
				}
				Frame();
				System.Threading.Thread.Sleep(10);
			}
		}

		public static void Reset()
		{
			foreach (Component c in Registry.ToArray())
			{
				c.destroyed = true;
				c.gameObject.destroyed = true;
			}
			Registry.Clear();
			coroutines.Clear();
			Now = 0;
			frameCount = 0;
			SuspendAwake = 0;
			SceneManagement.SceneManager.ActiveName = null;
			Resources.ClearCache();
		}

		internal static void Register(Component c)
		{
			Registry.Add(c);
		}

		internal static void Unregister(Component c)
		{
			Registry.Remove(c);
		}

		private static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void AwakeTree(GameObject go)
		{
			if (SuspendAwake > 0 || !go.live || !go.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in go.Components)
			{
				if (c is MonoBehaviour b && !b.awoken && !b.destroyed)
				{
					b.awoken = true;
					CallLifecycle(b, "Awake");
				}
			}
			foreach (Transform child in go.transform.Children)
			{
				AwakeTree(child.gameObject);
			}
		}

		private static void CallLifecycle(MonoBehaviour b, string method)
		{
			System.Type type = b.GetType();
			if (!lifecycle.TryGetValue((type, method), out MethodInfo m))
			{
				for (System.Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
				}
				lifecycle[(type, method)] = m;
			}
			if (m != null)
			{
				Call(m, b, null);
			}
		}

		internal static void Call(MethodInfo m, object target, object[] args)
		{
			m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, System.Collections.IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines)
			{
				if (co.owner == owner)
				{
					co.done = true;
				}
			}
		}

		private static void Step(Coroutine co)
		{
			bool more;
			try
			{
				more = co.routine.MoveNext();
			}
			catch
			{
				co.done = true;
				// An exception thrown inside a coroutine propagates to whoever called Frame or
				// StartCoroutine. Unity logs such an exception and ends only that coroutine.
				throw;
			}
			if (!more)
			{
				co.done = true;
				return;
			}
			co.resumeFrame = frameCount + 1;
			// Any yielded value other than WaitForSeconds waits exactly one frame here. That
			// includes a nested coroutine, which Unity would wait for until it finishes.
			co.resumeTime = co.routine.Current is WaitForSeconds wait ? Now + wait.seconds : 0;
		}
	}
}
