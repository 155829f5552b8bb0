/*
 * Refinery variant of the expedition section: finds its task viewer in the scene and names its
 * background.
 */
using UnityEngine;

namespace Ire
{
	public class RefinerySection : ExpeditionSection
	{
		protected override ExpeditionTaskViewer GetViewer()
		{
			return GameObject.FindObjectOfType<RefineryTaskViewer>();
		}
		public override string GetBackground()
		{
			return "UI/Section/Background_Refinery";
		}
	}
}
