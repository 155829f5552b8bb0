/*
 * Opens the refinery section and checks its background, plus a task label showing the refinery
 * viewer's remaining time. It then destroys the viewer and reopens the section.
 */
using Ire;
using UnityEngine;
using Xunit;

namespace Ire.Tests
{
	public class RefineryTests
	{
		[Fact]
		public void TheRefineryShowsItsBackgroundAndTheMarkersTask()
		{
			using (var test = new TestCamp())
			{
				test.Camp.OpenSection("Refinery");
				var section = test.Camp.CurSection;
				var task = TestCamp.Child<dfLabel>(section, "Task");

				Assert.IsType<RefinerySection>(section);
				Assert.Equal("Background_Refinery", TestCamp.Child<dfTextureSprite>(section, "Background").Texture.name);
				Assert.True(task.IsVisible);
				Assert.Equal("Done in " + Util.ConvertSimpleTimeString(Object.FindObjectOfType<RefineryTaskViewer>().RemainSec()), task.Text);

				test.Camp.CloseSection();
				// Reopening reuses the same section and task label. With no viewer left, the label
				// must be hidden while the background stays.
				Object.Destroy(Object.FindObjectOfType<RefineryTaskViewer>().gameObject);
				test.Camp.OpenSection("Refinery");

				Assert.False(task.IsVisible);
				Assert.Equal("Background_Refinery", TestCamp.Child<dfTextureSprite>(section, "Background").Texture.name);
			}
		}
	}
}
