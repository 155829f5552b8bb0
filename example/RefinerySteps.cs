/*
 * Opens the Refinery section, runs half a second, prints it and closes it.
 */
using Ire;
using UnityEngine;

namespace Example
{
	public static class RefinerySteps
	{
		public static void Run(CampMgr camp)
		{
			camp.OpenSection("Refinery");
			EngineHost.Run(0.5f);
			Screen.Title("Refinery");
			Screen.Show(camp.CurSection);
			camp.CloseSection();
		}
	}
}
