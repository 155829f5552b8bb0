/*
 * Screen for one world boss task: it fetches the boss state from the server, shows the boss, its
 * drops, sub quests, rewards and prices, and starts a fight or lowers the boss grade. ViewSection
 * requests the state, and OnGetWorldBoss stores grade, top grade, clear count and free level-down
 * seconds before handing over to the base section. Init rebuilds every widget from those fields
 * plus the system data tables, and OnLevelDown and Update re-run it after removing drop items,
 * unloading the profile texture and restarting the two countdown coroutines. The chosen equipment
 * preset is kept in select_slot and saved per quest index when a fight is created.
 */
using WelvaDex;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Ire
{
	public class WorldBossSection : Section
	{
		public dfTextureSprite profile;
		public dfLabel quest_name;
		public dfLabel boss_level;
		public dfProgressBar step;
		public dfLabel need_count;
		public dfLabel levelStr;
		public dfLabel levelReward;
		public dfLabel levelPost;
		public dfPanel questInfo;
		public dfPanel battleInfo;
		public dfScrollPanel items;
		public dfPanel subQuests;
		public dfButton start;
		public dfLabel start_price;
		public dfLabel timer;
		public dfLabel timebonus;
		public dfLabel presetName;

		/// <summary>
		/// Last seen Player.StatusRunningEvent; Update compares against it to notice event status
		/// changes.
		/// </summary>
		int statusEventManage;
		private WorldBossTaskViewer viewer;
		private SDataWorldBoss boss;
		private SDataQuest quest;
		private byte boss_grade;
		private byte max_grade;
		private int clear_count;
		private int price;
		private int free_sec;
		/// <summary>
		/// Minus one means no preset (the default); the valid range is -1 to PresetCount - 1.
		/// </summary>
		private int select_slot = -1;


		void Update()
		{
			if (statusEventManage != Player.Instance.StatusRunningEvent)
			{
				statusEventManage = Player.Instance.StatusRunningEvent;

				// Only a section that has been initialised and not cleared has a quest, since
				// Clear sets it to null. The coroutines restart from the current free_sec, so the
				// countdown is not reset.
				if (quest != null)
				{
					Util.AllRemoveChildControl(this.items);
					ResourcesMgr.UnLoadResource("UI/Monster/" + profile.Texture.name);
					this.StopAllCoroutines();
					StartCoroutine(CheckFreeDown());
					StartCoroutine(CheckTimeBonus());
					Init();
				}

			}
		}

		/// <summary>
		/// This must be called before ViewSection, since viewer.Task.index is read there and in
		/// Init.
		/// </summary>
		public void Init(WorldBossTaskViewer viewer)
		{
			this.viewer = viewer;
		}

		public override void ViewSection()
		{
			// Closing stays disabled until Init finishes and re-enables it.
			CampMgr.Instance.EnableClose(false);
			WebController.Instance.GetWorldBoss(viewer.Task.index, OnGetWorldBoss);
		}

		void OnGetWorldBoss<T>(T data)
		{
			var response = data as Res_GetWorldboss;

			this.boss_grade = response.boss_grade;
			this.max_grade = response.boss_top_grade;
			this.clear_count = response.clear_count;
			this.free_sec = response.remain_free_level_down_sec;
			StartCoroutine(CheckFreeDown());
			StartCoroutine(CheckTimeBonus());

			base.ViewSection();
		}

		/// <summary>
		/// Relies on boss_grade, max_grade and clear_count having been set from a server response
		/// first.
		/// </summary>
		protected override void Init()
		{
			statusEventManage = Player.Instance.StatusRunningEvent;


			this.boss = SystemDataMgr.Instance.WorldBossMgr.Find(viewer.Task.index, boss_grade, false);
			this.quest = SystemDataMgr.Instance.QuestMgr.Find(boss.Index, boss_grade);
			SDataMonster monster = SystemDataMgr.Instance.MonsterMgr.Find(quest.Boss);

			this.profile.Texture = ResourcesMgr.LoadResource("UI/Monster/" + monster.Icon) as Texture2D;
			this.profile.Tooltip = Util.LocalizedTooltipString(monster.Localize.ToString());
			SDataLocalize localize = SystemDataMgr.Instance.LocalizeMgr.Find("BOSSLEVEL");
			this.boss_level.Text = string.Format(localize.Contents, monster.Level);
			this.step.MinValue = 0;
			this.step.MaxValue = boss.LevelUpClearCount;
			this.step.Value = clear_count;

			// A null next_grade means no grade exists above the current one, so the boss is at its
			// highest level. max_boss_grade is the grade above the best ever reached, and it
			// drives the level-up reward row.
			var next_grade = SystemDataMgr.Instance.WorldBossMgr.Find(viewer.Task.index, boss_grade + 1, true);
			var max_boss_grade = SystemDataMgr.Instance.WorldBossMgr.Find(viewer.Task.index, max_grade + 1, true);

			if (next_grade != null)
			{
				// Shows the clears still needed, e.g. LevelUpClearCount 10 and clear_count 4 give
				// 6.
				need_count.Text = string.Format(localize.Tooltip, boss.LevelUpClearCount - clear_count);
				start.IsEnabled = true;
			}
			else
			{
				need_count.Text = Util.LocalizedContentsString("WORLDBOSSMAXLEVEL");
				// At max level the bar is capped at 3 clears: clear_count 2 gives 2/3 with start
				// enabled, and clear_count 3 or more gives a full bar with start disabled.
				if (clear_count >= 3)
				{
					this.step.MaxValue = clear_count; 
					this.step.Value = clear_count; 
					start.IsEnabled = false;
				}
				else
				{
					this.step.MaxValue = 3; 
					this.step.Value = clear_count; 
					start.IsEnabled = true;
				}
			}

			if (max_boss_grade != null)
			{
				var quest_level_up = SystemDataMgr.Instance.QuestMgr.Find(max_boss_grade.Index, max_boss_grade.BossGrade);
				var monster_level_up = SystemDataMgr.Instance.MonsterMgr.Find(quest_level_up.Boss);

				levelStr.Text = string.Format(Util.LocalizedContentsString("WORLDBOSSLEVELUPREWARD"), monster_level_up.Level);
				levelReward.Text  = Util.AppendString(Util.SpriteMarkup("Icon_Gem"), ' ', this.boss.LevelUpRewardGem);
				levelStr.IsVisible = true;
				levelReward.IsVisible = true;
				levelPost.IsVisible = true;
			}
			else 
			{
				levelStr.IsVisible = false;
				levelReward.IsVisible = false;
				levelPost.IsVisible = false;
			}

			// Example: player level 40, monster level 30 and LevelDownPrice 100 give 100 + 10 × 5
			// = 150. A player at or below the monster level pays the base price. The value is only
			// displayed in the LevelDown popup.
			this.price = Player.Instance.Level <= monster.Level ? boss.LevelDownPrice : boss.LevelDownPrice + (Player.Instance.Level - monster.Level) * 5;

			// The start price shown here must match the one CreateWorldboss charges, so both use
			// the same Boss event test. The event badge is the first child of start_price.
			if (Player.Instance.EventRunning == (int)WelvaDex.ManageEventType.Boss && Player.Instance.StatusRunningEvent == (int)WelvaDex.ManageEvent.Start)
			{
				start_price.Text = Util.AppendString(Util.SpriteMarkup("Icon_Bone"), Util.ConvertNumberForm(boss.EventStartPrice));
				start_price.transform.GetChild(0).gameObject.SetActive(true);
				dfLabel event_text_price = start_price.transform.GetChild(0).GetComponentInChildren<dfLabel>();
				event_text_price.Text = Util.LocalizedNameString(((WelvaDex.ManageEventType)Player.Instance.EventRunning).ToString());
			}
			else
			{
				start_price.Text = Util.AppendString(Util.SpriteMarkup("Icon_Bone"), Util.ConvertNumberForm(boss.StartPrice));
				start_price.transform.GetChild(0).gameObject.SetActive(false);
			}
			start_price.Color = new Color32(255, 194, 29, 255);
			this.quest_name.Text = string.Format(Util.LocalizedNameString(this.quest.Index.ToString()), Util.LocalizedNameString(Util.AppendString("QUESTLEVEL", quest.QuestLevel)));

			var itemPrefab = ResourcesMgr.LoadResource("UI/Camp/DropItem") as GameObject;

			// While the viewer's time bonus is running, the boss's bonus drops are listed;
			// otherwise the quest's normal drops are listed.
			var drop_items = viewer.RemainSec() <= 0 ? this.quest.DropItems : boss.BonusDropItems;
			// The event banner is taken as the last child of the drop list's parent and is shown
			// only during a Gamble event.
			var event_section = items.transform.parent.GetChild(items.transform.parent.childCount-1);
			

			if (Player.Instance.EventRunning == (int)WelvaDex.ManageEventType.Gamble && Player.Instance.StatusRunningEvent == (int)WelvaDex.ManageEvent.Start)
			{
				event_section.gameObject.SetActive(true);
				dfLabel event_text = event_section.GetComponentInChildren<dfLabel>();
				event_text.Text = Util.LocalizedNameString(((WelvaDex.ManageEventType)Player.Instance.EventRunning).ToString());
			}
			else
			{
				event_section.gameObject.SetActive(false);
			}

			int drop_count = drop_items.Length;
			for (int i = 0; i < drop_count; i++)
			{
				SDataItem item = SystemDataMgr.Instance.ItemMgr.Find(drop_items[i], true);
				// A missing item ends the loop, so the entries after it are not listed either.
				if (item == null)
				{
					break;
				}
				Color32 color = Util.GetItemGradeColor(item.Grade);

				var control = this.items.AddPrefab(itemPrefab);
				control.AllowSignalEvents = false;

				var button = control.GetComponent<ButtonDataBinding>();
				button.data = item;
				button.click_binding = this.ViewInfo<object>;

				int child_count = control.Controls.Count;
				for (int j = 0; j < child_count; j++)
				{
					dfControl ctrl = control.Controls[j];
					switch (ctrl.name)
					{
						case "Icon":
							var icon = ctrl as dfSprite;
							icon.SpriteName = item.IconName;
							break;

						case "IconBack":
							var back = ctrl as dfSprite;
							back.SpriteName = Util.GetItemRarityFrame(item.Rarity);
							break;

						case "Name":
							var name_label = ctrl as dfLabel;
							name_label.Text = Util.LocalizedNameString(item.Localize);
							name_label.Color = color;
							break;

						case "Grade":
							var grade = ctrl as dfLabel;
							grade.Text = Util.GetItemGradeString(item.Grade, 0);
							grade.Color = color;
							break;

						case "Step":
							if (item.Category == ItemCategory.BOOK ||
								item.Category == ItemCategory.EQUIP)
							{
								ctrl.IsVisible = true;
								var step_text = ctrl as dfLabel;
								step_text.Text = Util.GetItemGradeStep(item.Step);
							}
							else
							{
								ctrl.IsVisible = false;
							}
							break;
					}
				}
			}

			int sub_count = this.subQuests.Controls.Count;
			for (int i = 0; i < sub_count; i++)
			{
				dfControl control = this.subQuests.Controls[i];
				switch (control.name)
				{
					case "SubQuest1":
						(control as dfLabel).Text = Util.LocalizedNameString(quest.SubQuest1.ToString());
						break;

					case "SubQuest2":
						(control as dfLabel).Text = Util.LocalizedNameString(quest.SubQuest2.ToString());
						break;

					case "SubQuest3":
						(control as dfLabel).Text = Util.LocalizedNameString(quest.SubQuest3.ToString());
						break;

					// Each reward label shows the first achievement's RewardAmount passed through
					// ReviseFloatError with 2. It is left empty when the achievement list is null
					// or empty.
					case "Reward1":
						var reward_text1 = control as dfLabel;
						var vec_quest1 = SystemDataMgr.Instance.AchievementMgr.Find(quest.SubQuest1);
						if (vec_quest1 != null && vec_quest1.Count > 0)
						{						
							reward_text1.Text = string.Format(Util.LocalizedContentsString(quest.SubQuest1.ToString()),
							                                  Util.ReviseFloatError(vec_quest1[0].RewardAmount, 2));
						}
						else
						{
							reward_text1.Text = string.Empty;
						}
						break;

					case "Reward2":
						var reward_text2 = control as dfLabel;
						var vec_quest2 = SystemDataMgr.Instance.AchievementMgr.Find(quest.SubQuest2);
						if (vec_quest2 != null && vec_quest2.Count > 0)
						{
							reward_text2.Text = string.Format(Util.LocalizedContentsString(quest.SubQuest2.ToString()),
							                                  Util.ReviseFloatError(vec_quest2[0].RewardAmount, 2));
						}
						else
						{
							reward_text2.Text = string.Empty;
						}
						break;

					case "Reward3":
						var reward_text3 = control as dfLabel;
						var vec_quest3 = SystemDataMgr.Instance.AchievementMgr.Find(quest.SubQuest3);
						if (vec_quest3 != null && vec_quest3.Count > 0)
						{
							reward_text3.Text = string.Format(Util.LocalizedContentsString(quest.SubQuest3.ToString()),
							                                  Util.ReviseFloatError(vec_quest3[0].RewardAmount, 2));
						}
						else
						{
							reward_text3.Text = string.Empty;
						}
						break;
				}
			}

			// Exp and gold are scaled by this factor and floored; for example 1000 exp with a
			// factor of 0.1 gives 1100. The exp branch skips scaling when the factor is 0, and the
			// gold branch when the gold value is 0.
			float recommendLevelP = Util.GetPlayerLevelRevise(quest.RecommendLevel);

			int info_count = this.questInfo.Controls.Count;
			for (int i = 0; i < info_count; i++)
			{
				dfControl control = this.questInfo.Controls[i];
				switch (control.name)
				{
					case "Exp":
						dfLabel exp = control as dfLabel;
						float exp_value = Player.Instance.EventRunning == (int)WelvaDex.ManageEventType.BonusExp && Player.Instance.StatusRunningEvent == (int)WelvaDex.ManageEvent.Start ? quest.EventExp : quest.EXP;
						if (recommendLevelP != 0)
						{
							exp_value += exp_value * recommendLevelP;
							exp_value = Mathf.Floor(exp_value);
						}
						exp.Text = Util.ConvertNumberForm(exp_value);

						if (Player.Instance.EventRunning == (int)WelvaDex.ManageEventType.BonusExp && Player.Instance.StatusRunningEvent == (int)WelvaDex.ManageEvent.Start)
						{
							exp.transform.GetChild(0).gameObject.SetActive(true);
							dfLabel event_text_exp = exp.transform.GetChild(0).GetComponentInChildren<dfLabel>();
							event_text_exp.Text = Util.LocalizedNameString(((WelvaDex.ManageEventType)Player.Instance.EventRunning).ToString());

						}
						else
						{
							exp.transform.GetChild(0).gameObject.SetActive(false);
						}


						break;
					case "Gold":
						dfLabel gold = control as dfLabel;
						float gold_value =  Player.Instance.EventRunning == (int)WelvaDex.ManageEventType.BonusGold && Player.Instance.StatusRunningEvent == (int)WelvaDex.ManageEvent.Start ? quest.EventGold : quest.Gold;
						if (gold_value != 0)
						{
							gold_value += gold_value * recommendLevelP;
							gold_value = Mathf.Floor(gold_value);
						}
						gold.Text = Util.ConvertNumberForm(gold_value);
						if (Player.Instance.EventRunning == (int)WelvaDex.ManageEventType.BonusGold && Player.Instance.StatusRunningEvent == (int)WelvaDex.ManageEvent.Start)
						{
							gold.transform.GetChild(0).gameObject.SetActive(true);
							dfLabel event_text_gold = gold.transform.GetChild(0).GetComponentInChildren<dfLabel>();
							event_text_gold.Text = Util.LocalizedNameString(((WelvaDex.ManageEventType)Player.Instance.EventRunning).ToString());
							
						}
						else
						{
							gold.transform.GetChild(0).gameObject.SetActive(false);
						}
						break;
					case "LimitTime":
						dfLabel time = control as dfLabel;
						time.Text = Util.ConvertDetailTimeString(quest.LimitTime);
						break;
					case "RecommendLv":
						dfLabel level = control as dfLabel;

						var recommend_level = quest.RecommendLevel;
						// The same recommended-level styling also appears in battleInfo, so both
						// labels read the same.
						if (Player.Instance.Level >= recommend_level)
						{
						    level.Color = Color.white;
						}
						else
						{
							level.Color = new Color32(178, 52, 47, 255);
						
						}
						level.Text = string.Format(Util.LocalizedContentsString("RECOMMENDLEVEL"), recommend_level);
						break;
					case "GuildFame":
						dfLabel guildFame = control as dfLabel;
						guildFame.Text  = Util.ConvertNumberForm(quest.EarnGuildFame);
						break;
				}
			}

			int battle_count = this.battleInfo.Controls.Count;
			for (int i = 0; i < battle_count; i++)
			{
				dfControl control = this.battleInfo.Controls[i];
				switch (control.name)
				{
					// The first recommended type is always read, so the array needs at least one
					// entry. The second type is appended after ", " only when the length is
					// exactly 2.
					case "RecommendAttack":
						(control as dfLabel).Text = 
							string.Format(Util.LocalizedContentsString("RECOMMENDATTACK"),
							              Util.LocalizedNameString(quest.RecommendAttack[0]),
							              quest.RecommendAttack.Length != 2 ? string.Empty : Util.AppendString(", ", Util.LocalizedNameString(quest.RecommendAttack[1])));
						break;

					case "RecommendDefense":
						(control as dfLabel).Text =
							string.Format(Util.LocalizedContentsString("RECOMMENDDEFENSE"),
							              Util.LocalizedNameString(quest.RecommendDefense[0]),
							              quest.RecommendDefense.Length != 2 ? string.Empty : Util.AppendString(", ", Util.LocalizedNameString(quest.RecommendDefense[1])));
						break;

					case "RecommendLv":
						dfLabel level = control as dfLabel;
						
						var recommend_level = quest.RecommendLevel;
						if (Player.Instance.Level >= recommend_level)
						{
						    level.Color = Color.white;
						}
						else
						{
							level.Color = new Color32(178, 52, 47, 255);
							
						}
						level.Text = string.Format(Util.LocalizedContentsString("RECOMMENDLEVEL"), recommend_level);
						break;
				}
			}

			itemPrefab = null;

			base.Init();
			// Restores the preset last used for this quest. When the key is missing, TryGetValue
			// writes 0 into select_slot, so it is reset to -1. When no dictionary is saved,
			// select_slot keeps its current value.
			Dictionary<int, int> lastUsedPreset;
			if (SaveDataMgr.LoadUserDictionaryData("?tag=LASTUSEDPRESET", out lastUsedPreset))
			{
				if (!lastUsedPreset.TryGetValue(quest.Index, out select_slot))
				{
					select_slot = -1;
				}
			}
			SetPreset();
			CampMgr.Instance.EnableClose(true);
		}

		public void CreateWorldboss()
		{
			// Bones are checked against the event price during a Boss event. The full-inventory
			// check is skipped in the tutorial.
			var boss_price = (Player.Instance.EventRunning == (int)WelvaDex.ManageEventType.Boss && Player.Instance.StatusRunningEvent == (int)WelvaDex.ManageEvent.Start ? boss.EventStartPrice : boss.StartPrice);
			if (Player.Instance.Bone < boss_price)
			{			
				CampMgr.Instance.AddToast(Util.LocalizedContentsString("SHORTAGEBONE"));
				return;
			}
			
			if (false == CampMgr.Instance.IsTutorial && Player.Instance.InvenMgr.IsMax)
			{
				CampMgr.Instance.AddToast(Util.LocalizedContentsString("EXCESS_INVENTORY_SLOT_MAXCOUNT"));
				return;
			}
			WebController.Instance.CreateWorldboss(this.quest.Index, boss_grade, OnCreateWorldboss);
		}

		void OnCreateWorldboss<T>(T data)
		{
			var response = data as Res_CreateWorldboss;
			// The save keeps the boss index and the preset used for this quest. With no preset
			// (-1) the quest's entry is removed; otherwise it is added or overwritten. Everything
			// is saved before GameMgr receives the quest and response and the game scene starts.
			SaveDataMgr.WriteUserData("?tag=LASTWORLDBOSSINDEX", response.boss_index);
			Dictionary<int, int> lastUsedPreset;
			if (Player.Instance.InvenMgr.preset == -1)
			{
				if (SaveDataMgr.LoadUserDictionaryData("?tag=LASTUSEDPRESET", out lastUsedPreset))
				{
					if (lastUsedPreset.ContainsKey(quest.Index))
					{
						lastUsedPreset.Remove(quest.Index);
					}
				}
				else
				{
					lastUsedPreset = new Dictionary<int, int>();
				}
			}
			else
			{
				if (SaveDataMgr.LoadUserDictionaryData("?tag=LASTUSEDPRESET", out lastUsedPreset))
				{
					if (lastUsedPreset.ContainsKey(quest.Index))
					{
						lastUsedPreset[quest.Index] = Player.Instance.InvenMgr.preset;
					}
					else
					{
						lastUsedPreset.Add(quest.Index, Player.Instance.InvenMgr.preset);
					}
				}
				else
				{
					lastUsedPreset = new Dictionary<int, int>();
					lastUsedPreset.Add(quest.Index, Player.Instance.InvenMgr.preset);
				}
			}
			SaveDataMgr.WriteUserData("?tag=LASTUSEDPRESET", lastUsedPreset);
			SaveDataMgr.SaveUserData();

			GameMgr.QuestData = this.quest;
			GameMgr.response = response;
			CampMgr.Instance.GoToGame();
		}

		public void LevelDown()
		{
			// Grade 1 is the lowest, so no request is sent at or below it.
			if (boss_grade <= 1)
			{
				CampMgr.Instance.AddToast(Util.LocalizedContentsString("LOWESTLEVEL"));
				return;
			}

			// While the free timer is running, level-down costs gems, so a confirmation popup
			// shows the price. Once it reaches zero, the request is sent directly.
			if (free_sec > 0)
			{
				Popup popup = PopupMgr.AddPopup(PopupType.TWO, OnConfirmLevelDown);
				SDataLocalize data = SystemDataMgr.Instance.LocalizeMgr.Find("WORLDBOSSLEVELDOWN");
				if (popup != null)
				{
					popup.SetData(data.Name,
					              data.Contents,
					              Util.AppendString(data.Name, '\n', Util.SpriteMarkup("Icon_Gem"), Util.ConvertNumberForm(price)));
				}
			}
			else
			{
				WebController.Instance.WorldBossLevelDown(viewer.Task.index, OnLevelDown);
			}
		}

		void OnConfirmLevelDown(bool is_ok)
		{
			if (is_ok)
			{
				WebController.Instance.WorldBossLevelDown(viewer.Task.index, OnLevelDown);
			}
		}

		/// <summary>
		/// Cleans up the same way Update does, then takes the new grade, clear count and free
		/// seconds from the response before rebuilding. max_grade is not changed here.
		/// </summary>
		void OnLevelDown<T>(T data)
		{
			Util.AllRemoveChildControl(this.items);
			ResourcesMgr.UnLoadResource("UI/Monster/" + profile.Texture.name);
			this.StopAllCoroutines();

			var response = data as Res_WorldbossLevelDown;

			this.boss_grade = response.boss_grade;
			this.clear_count = response.clear_count;
			this.free_sec = response.remain_free_grade_down_sec;
			StartCoroutine(CheckFreeDown());
			StartCoroutine(CheckTimeBonus());

			Init();
		}

		/// <summary>
		/// With PresetCount 3, the cycle is -1 → 0 → 1 → 2 → -1; PreviousPreset walks the same
		/// cycle backwards.
		/// </summary>
		public void NextPreset()
		{
			if (select_slot < Player.Instance.InvenMgr.PresetCount - 1) select_slot++;
			else select_slot = -1;

			SetPreset();
		}

		public void PreviousPreset()
		{
			if (select_slot == -1) select_slot = Player.Instance.InvenMgr.PresetCount - 1;
			else select_slot--;

			SetPreset();
		}
		/// <summary>
		/// Writes select_slot into the inventory manager's preset. A null ItemPreset, as for -1,
		/// shows the default preset name.
		/// </summary>
		public void SetPreset()
		{
			Player.Instance.InvenMgr.preset = select_slot;
			var set = Player.Instance.InvenMgr.ItemPreset;
			if (set == null) presetName.Text = Util.LocalizedNameString("DEFAULTPRESET");
			else presetName.Text = set.GetName();
		}

		/// <summary>
		/// Counts free_sec down once per second in the shared field, so LevelDown sees the current
		/// remaining time.
		/// </summary>
		IEnumerator CheckFreeDown()
		{
			while(free_sec > 0)
			{
				timer.Text = string.Format(Util.LocalizedContentsString("NOTFREELEVELDOWN"), Util.ConvertDetailCutTimeString(free_sec));
				yield return new WaitForSeconds(1);
				free_sec -= 1;
			}
			timer.Text = Util.LocalizedContentsString("FREELEVELDOWN");
		}

		IEnumerator CheckTimeBonus()
		{
			// RemainSec is polled once per second, and the label is hidden once the bonus time
			// ends.
			while(viewer.RemainSec() > 0)
			{
				timebonus.IsVisible = true;
				timebonus.Text = string.Format(Util.LocalizedNameString("TIMEBONUS"), Util.ConvertSimpleTimeString(viewer.RemainSec()));
				yield return new WaitForSeconds(1);
			}
			timebonus.IsVisible = false;
		}

		protected override void Clear()
		{
			// Clearing quest stops Update from rebuilding, and the inventory preset goes back to
			// -1 so no selection outlives the section.
			Player.Instance.InvenMgr.preset = -1;
			select_slot = -1;
			this.quest = null;
			
			ResourcesMgr.UnLoadResource("UI/Monster/" + profile.Texture.name);
			base.Clear();
			Util.AllRemoveChildControl(this.items);
			StopAllCoroutines();
			
			base.Clear();
		}

		public void ViewInfo<T>(T data)
		{
			CampMgr.Instance.ItemInformation(data);
		}
	}
}
