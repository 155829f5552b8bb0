using System;
using System.IO;
using Ire;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The host's part: starts the game server stand-in and the engine stand-in, creates the camp's
	/// first object, and taps through the screens, printing what each one shows.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var server = new GameServerStandIn.GameServer(Path.Combine(AppContext.BaseDirectory, "seed.json"));
			server.Start(WebController.ServerUrl);
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "Ire", "example-" + Environment.ProcessId);

			CampMgr camp = new GameObject("Camp").AddComponent<CampMgr>();
			EngineHost.RunUntil(() => camp.IsStarted);
			Screen.Title("Camp");
			Console.WriteLine("Player: level {0}, bones {1}, gems {2}, event {3} status {4}", Player.Instance.Level, Player.Instance.Bone, Player.Instance.Gem, Player.Instance.EventRunning, Player.Instance.StatusRunningEvent);
			for (int i = 0; i < camp.transform.childCount; ++i)
			{
				ExpeditionTaskViewer viewer = camp.transform.GetChild(i).GetComponent<ExpeditionTaskViewer>();
				if (viewer != null)
					Console.WriteLine("Task marker {0}: {1}, {2} s left", viewer.name, viewer.GetType().Name, viewer.RemainSec());
			}
			Screen.Show(camp);
			PostBoxSteps.Run(camp);
			QuestGuideSteps.Run(camp);
			WorldBossSteps.Run(camp);
			ShopSteps.Run(camp);
			RefinerySteps.Run(camp);
			CalculatorSteps.Run();

			server.Stop();
		}
	}
}
