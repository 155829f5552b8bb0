// Stand-in for the Unity engine (UnityEngine): game time, coroutine handles and waits.
namespace UnityEngine
{
	public static class Time
	{
		public static float time
		{
			get { return (float)EngineHost.Now; }
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal double resumeTime;
		internal int resumeFrame;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
