/*
 * Tests the quest guide opened by ViewQuest: its labels for quest 20002, and stepping to the next
 * preset. Starting loads Scene_Game and saves the last preset. Also covers how a bonus experience
 * event changes the shown reward, and refusals for an uncleared previous quest or a full
 * inventory.
 */
using System.Collections.Generic;
using Ire;
using UnityEngine;
using UnityEngine.SceneManagement;
using WelvaDex;
using Xunit;

namespace Ire.Tests
{
	public class QuestGuideTests
	{
		static QuestGuide View(TestCamp test, int index)
		{
			test.Camp.ViewQuest(index, 1);
			return Object.FindObjectOfType<QuestGuide>();
		}

		static string Text(QuestGuide guide, string path)
		{
			return TestCamp.Child<dfLabel>(guide, "Panel/" + path).Text;
		}

		static bool Loads()
		{
			// RunUntil returns false if the scene never switches, so Assert.False(Loads()) shows
			// no game was started.
			return EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "Scene_Game");
		}

		[Fact]
		public void AQuestIsShownAndStartedWithItsPreset()
		{
			using (var test = new TestCamp())
			{
				QuestGuide guide = View(test, 20002);
				Assert.Equal("Wolf Den (Normal)", guide.questName.Text);
				Assert.Equal("Ogre", Text(guide, "Monsters/Slot1/Label"));
				Assert.Equal("Bone Dust", Text(guide, "Items/DropItem/Name"));
				Assert.Equal("Gem +0.16", Text(guide, "SubQuests/Reward1"));
				Assert.Equal("2,000", Text(guide, "QuestInfo/Exp"));
				Assert.Equal("00:20:00", Text(guide, "QuestInfo/LimitTime"));
				Assert.Equal("Default", guide.presetName.Text);

				TestCamp.Child<dfButton>(guide, "Panel/NextPreset").Click();
				Assert.Equal("Raid", guide.presetName.Text);
				TestCamp.Child<dfButton>(guide, "Panel/Start").Click();

				Assert.True(Loads());
				Dictionary<int, int> record;
				Assert.True(SaveDataMgr.LoadUserDictionaryData("?tag=LASTUSEDPRESET", out record));
				Assert.Equal(0, record[20002]);
			}
		}

		[Fact]
		public void OnlyAStartedBonusExpEventRaisesTheExpAndARebuildKeepsOneListOfDrops()
		{
			using (var test = new TestCamp())
			{
				QuestGuide guide = View(test, 20001);
				GameObject badge = guide.transform.Find("Panel/QuestInfo/Exp/Badge").gameObject;
				Assert.Equal("850", Text(guide, "QuestInfo/Exp"));
				Assert.False(badge.activeSelf);

				// Setting the event type is not enough on its own. While the status is Wait, the
				// experience stays 850 and the badge stays hidden.
				Player.Instance.EventRunning = (int)ManageEventType.BonusExp;
				Player.Instance.StatusRunningEvent = (int)ManageEvent.Wait;
				EngineHost.Frame();
				Assert.Equal("850", Text(guide, "QuestInfo/Exp"));
				Assert.False(badge.activeSelf);

				Player.Instance.StatusRunningEvent = (int)ManageEvent.Start;
				EngineHost.Frame();
				// 1,275 is 850 × 1.5. The gold value and its badge are unaffected. After the guide
				// rebuilds, the drop list still holds two controls, not a doubled set.
				Assert.Equal("1,275", Text(guide, "QuestInfo/Exp"));
				Assert.True(badge.activeSelf);
				Assert.Equal("EXP event", Text(guide, "QuestInfo/Exp/Badge"));
				Assert.Equal("283", Text(guide, "QuestInfo/Gold"));
				Assert.False(guide.transform.Find("Panel/QuestInfo/Gold/Badge").gameObject.activeSelf);
				Assert.Equal(2, guide.items.Controls.Count);
			}
		}

		[Fact]
		public void CreateQuestRefusesAnUnclearedPreviousQuestAndAFullInventory()
		{
			using (var test = new TestCamp())
			{
				QuestGuide guide = View(test, 20003);
				// The start button for quest 20003 is disabled. Calling CreateQuest directly still
				// loads nothing and gives no toast.
				Assert.False(guide.start.IsEnabled);
				guide.CreateQuest();
				Assert.False(Loads());
				Assert.Empty(test.Camp.Toasts);

				guide.Close();
				guide = View(test, 20002);
				// Making MaxCount equal to the current item count fills the inventory, so
				// CreateQuest stops with the full-inventory toast.
				Player.Instance.InvenMgr.MaxCount = Player.Instance.InvenMgr.Items.Count;
				guide.CreateQuest();
				Assert.False(Loads());
				Assert.Equal(new[] { "The inventory is full." }, test.Camp.Toasts);
			}
		}
	}
}
