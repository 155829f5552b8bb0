using Ire;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The world boss: its camp marker opens the section; level down (paid, then the lowest
	/// level), the next preset, and the start that loads the game scene.
	/// </summary>
	public static class WorldBossSteps
	{
		public static void Run(CampMgr camp)
		{
			Screen.Tap(camp, "Task30001");
			EngineHost.RunUntil(() => camp.CurSection is WorldBossSection && camp.CloseEnabled);
			WorldBossSection section = camp.GetSection<WorldBossSection>("WorldBoss");
			Screen.Title("World boss");
			Screen.Show(section);

			Screen.Tap(section, "LevelDown");
			Screen.Title("World boss: level down");
			Screen.Show(section);

			Object.FindObjectOfType<Popup>().OnOk();
			EngineHost.RunUntil(() => section.boss_level.Text == "Lv. 10");
			EngineHost.Run(2);
			Screen.Title("World boss: level down confirmed");
			Screen.Show(section);

			Screen.Tap(section, "LevelDown");
			Screen.Title("World boss: level down again");
			Screen.Show(section);

			Screen.Tap(section, "NextPreset");
			Screen.Title("World boss: next preset");
			Screen.Show(section);

			section.start.Click();
			EngineHost.RunUntil(() => GameMgr.response is WelvaDex.Res_CreateWorldboss);
			Screen.Title("World boss: start");
			Screen.Show(section);
		}
	}
}
