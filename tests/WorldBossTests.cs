/*
 * Tests the world boss section opened from the Task30001 marker: its level, clear counts, step bar
 * and bone price, and timers that keep ticking after the event ends. It covers a paid level-down
 * confirmed by popup, a free one sent at once, and starting with a preset, which loads Scene_Game
 * and saves the preset and boss index. It also covers refusals at the top grade, the lowest grade,
 * too few bones and a full inventory.
 */
using System.Collections.Generic;
using System.IO;
using Ire;
using UnityEngine;
using UnityEngine.SceneManagement;
using WelvaDex;
using Xunit;

namespace Ire.Tests
{
	public class WorldBossTests
	{
		static WorldBossSection Open(TestCamp test)
		{
			// Tests edit test.Server.Account and then call Open again. The reopened section shows
			// the edited grade and counts.
			test.Camp.transform.Find("Task30001").GetComponent<dfButton>().Click();
			Assert.True(EngineHost.RunUntil(() => test.Camp.CloseEnabled));
			return test.Camp.GetSection<WorldBossSection>("WorldBoss");
		}

		static void Click(WorldBossSection section, string button)
		{
			TestCamp.Child<dfButton>(section, button).Click();
		}

		[Fact]
		public void TheMarkerOpensTheBossWhichLevelsDownAndStarts()
		{
			using (var test = new TestCamp())
			{
				WorldBossSection section = Open(test);
				Assert.Equal("Lv. 11", section.boss_level.Text);
				Assert.Equal("2 more clears to level up", section.need_count.Text);
				Assert.Equal(3, section.step.Value);
				Assert.True(section.levelStr.IsVisible);
				Assert.Equal("[sprite \"Icon_Bone\"]15", section.start_price.Text);
				Assert.Equal("Boss event", TestCamp.Child<dfLabel>(section, "StartPrice/Badge/Text").Text);

				Player.Instance.StatusRunningEvent = (int)ManageEvent.End;
				EngineHost.Frame();
				// Ending the event hides the badge under the start price. Both timer labels still
				// change over two seconds.
				Assert.False(section.start_price.transform.GetChild(0).gameObject.activeSelf);
				string timer = section.timer.Text, bonus = section.timebonus.Text;
				EngineHost.Run(2);
				Assert.NotEqual(timer, section.timer.Text);
				Assert.NotEqual(bonus, section.timebonus.Text);

				Click(section, "LevelDown");
				Popup popup = Object.FindObjectOfType<Popup>();
				// The OK text ends in the 105-gem price. Confirming charges it on the server: 600
				// − 105 = 495.
				Assert.EndsWith("105", popup.OkText);
				popup.OnOk();
				Assert.True(EngineHost.RunUntil(() => section.boss_level.Text == "Lv. 10"));
				Assert.Equal(495, test.Server.Account.character_gem);
				bonus = section.timebonus.Text;
				EngineHost.Run(2);
				Assert.NotEqual(bonus, section.timebonus.Text);

				Click(section, "NextPreset");
				Assert.Equal("Raid", section.presetName.Text);
				section.start.Click();
				Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "Scene_Game"));
				Dictionary<int, int> presets;
				Assert.True(SaveDataMgr.LoadUserDictionaryData("?tag=LASTUSEDPRESET", out presets));
				// The last preset (0 for boss 30001) and the boss index are both saved under their
				// tags in userdata.json. The index is stored as the string "30001".
				Assert.Equal(0, presets[30001]);
				string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "userdata.json"));
				Assert.Equal("30001", JsonHelper.Deserialize<Dictionary<string, string>>(saved)["?tag=LASTWORLDBOSSINDEX"]);

				test.Camp.CloseSection();
				Assert.False(section.gameObject.activeSelf);
				Assert.Equal(-1, Player.Instance.InvenMgr.preset);
			}
		}

		[Fact]
		public void TheTopGradeAllowsThreeClearsAndTheRewardNeedsAGradeAboveTheTop()
		{
			using (var test = new TestCamp())
			{
				var boss = test.Server.Account.world_bosses[0];
				// With grade, top grade and clears all at 3, the section shows "Top level", a step
				// bar max of 3 and a disabled start. At grade 2 with 2 clears, start is enabled
				// and three more clears are asked for.
				boss.boss_grade = boss.boss_top_grade = boss.clear_count = 3;
				WorldBossSection section = Open(test);
				Assert.Equal("Top level", section.need_count.Text);
				Assert.Equal(3, section.step.MaxValue);
				Assert.False(section.start.IsEnabled);
				Assert.False(section.levelStr.IsVisible);

				boss.boss_grade = boss.clear_count = 2;
				section = Open(test);
				Assert.Equal("3 more clears to level up", section.need_count.Text);
				Assert.True(section.start.IsEnabled);
				Assert.False(section.levelStr.IsVisible);
			}
		}

		[Fact]
		public void LevelDownRefusesTheLowestGradeAndIsSentAtOnceWhenFree()
		{
			using (var test = new TestCamp())
			{
				var boss = test.Server.Account.world_bosses[0];
				boss.boss_grade = 1;
				WorldBossSection section = Open(test);
				Click(section, "LevelDown");
				Assert.Equal("The boss is at its lowest level.", test.Camp.Toasts[0]);
				Assert.Null(Object.FindObjectOfType<Popup>());

				boss.boss_grade = 2;
				// When free_level_down_sec is 0, the level-down is sent without a popup and the
				// server's gems stay at 600.
				boss.free_level_down_sec = 0;
				section = Open(test);
				Click(section, "LevelDown");
				Assert.Null(Object.FindObjectOfType<Popup>());
				Assert.True(EngineHost.RunUntil(() => section.boss_level.Text == "Lv. 10"));
				Assert.Equal(600, test.Server.Account.character_gem);
			}
		}

		[Fact]
		public void StartingNeedsBonesAndInventoryRoom()
		{
			using (var test = new TestCamp())
			{
				WorldBossSection section = Open(test);
				// The first start fails with 14 of the 15 bones. The second has the bones, but
				// MaxCount 3 equals the three seeded items. Both toasts appear in order and no
				// scene loads.
				Player.Instance.Bone = 14;
				section.start.Click();
				Player.Instance.Bone = 15;
				Player.Instance.InvenMgr.MaxCount = 3;
				section.start.Click();
				EngineHost.Run(1);
				Assert.Equal(new[] { "Not enough bones.", "The inventory is full." }, test.Camp.Toasts);
				Assert.Null(SceneManager.GetActiveScene().name);
			}
		}
	}
}
