// Stand-in for the Unity engine (UnityEngine.SceneManagement): records which scene was asked for.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		internal static string ActiveName;

		public static void LoadScene(string sceneName)
		{
			ActiveName = sceneName;
			Debug.Log("[Scene] " + sceneName);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = ActiveName };
		}
	}
}
