// Stand-in for the Unity engine (UnityEngine): console logging and the application's data folder.
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Write("[Log] ", message);
		}

		public static void LogWarning(object message)
		{
			Write("[Warning] ", message);
		}

		public static void LogError(object message)
		{
			Write("[Error] ", message);
		}

		private static void Write(string prefix, object message)
		{
			System.Console.Out.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
		}
	}

	public static class Application
	{
		private static string dataPath;

		public static string persistentDataPath
		{
			get
			{
				if (dataPath == null)
				{
					dataPath = Path.Combine(Path.GetTempPath(), "Ire", "persistent");
				}
				Directory.CreateDirectory(dataPath);
				return dataPath;
			}
			// Unity's persistentDataPath has no setter. This stub lets it be set.
			set { dataPath = value; }
		}
	}
}
