/*
 * Drives one quest guide through ViewQuest calls and button taps, reusing the guide found after
 * the first view, and ends once the server's answer to the start is a Res_CreateQuest.
 */
using Ire;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Taps quests of the map: shows a quest's guide, cycles the presets, and starts a quest.
	/// </summary>
	public static class QuestGuideSteps
	{
		public static void Run(CampMgr camp)
		{
			camp.ViewQuest(20001, 1);
			// One frame runs before the lookup, so the guide that ViewQuest opens can be found.
			EngineHost.Frame();
			QuestGuide guide = Object.FindObjectOfType<QuestGuide>();
			Screen.Title("Quest guide: 20001 level 1");
			Screen.Show(guide);

			Screen.Tap(guide, "Panel/NextPreset");
			Screen.Tap(guide, "Panel/NextPreset");
			Screen.Title("Quest guide: next preset twice");
			Screen.Show(guide.presetName);

			Screen.Tap(guide, "Panel/Close");
			camp.ViewQuest(20003, 1);
			EngineHost.Frame();
			Screen.Title("Quest guide: 20003 level 1, its previous quest not cleared");
			Screen.Show(guide);

			Screen.Tap(guide, "Panel/Close");
			camp.ViewQuest(20002, 1);
			Screen.Tap(guide, "Panel/Start");
			EngineHost.RunUntil(() => GameMgr.response is WelvaDex.Res_CreateQuest);
			Screen.Title("Quest guide: 20002 level 1 started");
			Screen.Show(guide.presetName);
		}
	}
}
