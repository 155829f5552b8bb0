/*
 * Fills a quest detail panel from one SDataQuest: the monster slots, a list of drop items,
 * sub-quest goals and rewards, exp, gold, time limit, guild fame and battle recommendations. It
 * also lets the player cycle through equipment presets and start the quest. Init saves the
 * selected quest and restores the preset last used for that quest index. Clear (through Close)
 * reverses Init by unloading monster icon textures, removing drop item entries and resetting the
 * preset. Update watches the player's event status and rebuilds the panel with Close then Init, so
 * the bonus exp and gold figures follow the event state. CreateQuest checks the prerequisite quest
 * and inventory space before sending a request; OnCreateQuest then records the preset for the
 * quest and hands the quest and the server response to GameMgr before entering the game.
 */
namespace Ire
{
    using System.Collections.Generic;
    using WelvaDex;
    using UnityEngine;
    
    public class QuestGuide : MonoBehaviour
    {
        public dfPanel panel;                       //  메인 UI
        public dfLabel questName;                   //  퀘스트 이름 레이블

        public dfScrollPanel monsters;              //  몬스터 정보를 표시할 곳
        public dfScrollPanel items;                 //  드랍템 정보를 표시할 곳

        public dfPanel subQuests;                   //  서브 퀘스트 정보
        public dfPanel questInfo;                   //  경험치, 골드, 제한 시간, 길드 명성
        public dfPanel battleInfo;
        public dfLabel presetName;                  //  선택된 프리셋

        public dfControl start;                     //   퀘스트 시작

        /// <summary>
        /// The quest currently shown; null means the panel is closed, so Update skips rebuilding
        /// and Clear returns right after resetting the preset.
        /// </summary>
        private SDataQuest quest = null;
        /// <summary>
        /// Last seen value of Player.Instance.StatusRunningEvent; Update compares it every frame to
        /// detect a change in event state.
        /// </summary>
        private int statusEventManage = 0;

        /// <summary>
        /// Position in the preset cycle used by NextPreset and PreviousPreset; -1 sits before slot
        /// 0 and is the value Clear and OnCreateQuest treat as no chosen preset.
        /// </summary>
        private int select_slot = -1;

        private void Update()
        {
            // The exp and gold values and their event badges depend on the event status, so a
            // change forces a full rebuild.
            if (this.statusEventManage != Player.Instance.StatusRunningEvent)
            {
                this.statusEventManage = Player.Instance.StatusRunningEvent;
                if (this.quest != null)
                {
                    // The quest is copied first because Clear, called by Close, sets this.quest to
                    // null.
                    SDataQuest newQuest = this.quest;
                    // Close removes the existing drop item entries, so the following Init does not
                    // append duplicates to the scroll panel.
                    this.Close();
                    this.Init(newQuest);
                }
            }
        }

        public void Init(SDataQuest quest)
        {
            this.quest = quest;

            this.panel.IsVisible = true;
            // Syncing here keeps Update from triggering an immediate rebuild right after opening.
            this.statusEventManage = Player.Instance.StatusRunningEvent;

            string contents = Util.LocalizedNameString(quest.Index.ToString());
            // The localized quest name is used as a format string whose {0} is filled with the
            // localized name of a key built from QUESTLEVEL and the quest level.
            this.questName.Text = string.Format(contents, Util.LocalizedNameString(Util.AppendString("QUESTLEVEL", quest.QuestLevel)));

            // monster information
            for (int i = 0, count = this.monsters.Controls.Count; i < count; ++i)
            {
                // Each monster slot's ZOrder selects its entry in quest.Monsters; with three slots
                // and a two-entry array, the slot with ZOrder 2 gets index 0 and is hidden.
                dfControl dfc1 = this.monsters.Controls[i];
                int monster_index = 0;
                if (quest.Monsters.Length > dfc1.ZOrder)
                    monster_index = quest.Monsters[dfc1.ZOrder];

                // Find is called even for index 0, but its result is only read when the index is
                // nonzero.
                SDataMonster monster = SystemDataMgr.Instance.MonsterMgr.Find(monster_index);

                for (int idx2 = 0, count2 = dfc1.Controls.Count; idx2 < count2; ++idx2)
                {
                    dfControl dfc2 = dfc1.Controls[idx2];
                    // An empty slot hides every child, so a monster left over from a previous
                    // quest does not stay visible.
                    if (monster_index == 0)
                    {
                        dfc2.IsVisible = false;
                        continue;
                    }

                    dfc2.IsVisible = true;
                    switch (dfc2.name)
                    {
                        case "Icon":
                            dfTextureSprite dfts = dfc2 as dfTextureSprite;
                            // Clear unloads the icon by the same "UI/Monster/" path, so the two
                            // paths must stay identical.
                            dfts.Texture = ResourcesMgr.LoadResource("UI/Monster/" + monster.Icon) as Texture2D;
                            dfts.Tooltip = Util.LocalizedTooltipString(monster.Localize.ToString());
                            break;

                        case "Label":
                            dfLabel dfl = dfc2 as dfLabel;
                            dfl.Text = Util.LocalizedNameString(monster.Localize);
                            break;
                    }
                }
            }

            // drop item information
            GameObject itemPrefab = ResourcesMgr.LoadResource("UI/Camp/DropItem") as GameObject;
            // One prefab entry is added per drop item id; the loop stops at the first id for which
            // Find returns null, so any later ids are not shown.
            for (int i = 0, count = this.quest.DropItems.Length; i < count; ++i)
            {
                SDataItem item = SystemDataMgr.Instance.ItemMgr.Find(this.quest.DropItems[i], true);
                if (item == null)
                    break;

                dfControl entity = this.items.AddPrefab(itemPrefab);
                entity.AllowSignalEvents = false;

                ButtonDataBinding binding = entity.GetComponent<ButtonDataBinding>();
                binding.data = item;
                // Clicking the entry passes the bound item to ViewInfo, which opens CampMgr's item
                // information.
                binding.click_binding = this.ViewInfo<object>;
                // The same grade color is applied to both the Name and Grade labels below.
                Color32 itemColor = Util.GetItemGradeColor(item.Grade);

                for (int idx2 = 0, count2 = entity.Controls.Count; idx2 < count2; ++idx2)
                {
                    dfControl c1 = entity.Controls[idx2];
                    switch (c1.name)
                    {
                        case "Icon":
                            dfSprite dfsi = c1 as dfSprite;
                            dfsi.SpriteName = item.IconName;
                            break;
                        case "IconBack":
                            dfSprite dfsb = c1 as dfSprite;
                            dfsb.SpriteName = Util.GetItemRarityFrame(item.Rarity);
                            break;
                        case "Name":
                            dfLabel dfn = c1 as dfLabel;
                            dfn.Text = Util.LocalizedNameString(item.Localize);
                            dfn.Color = itemColor;
                            break;
                        case "Grade":
                            dfLabel dfg = c1 as dfLabel;
                            dfg.Text = Util.GetItemGradeString(item.Grade, 0);
                            dfg.Color = itemColor;
                            break;
                        case "Step":
                            // The enhancement step is shown only for BOOK and EQUIP items; every
                            // other category hides the label.
                            if (item.Category == ItemCategory.BOOK || item.Category == ItemCategory.EQUIP)
                            {
                                c1.IsVisible = true;
                                dfLabel dfs = c1 as dfLabel;
                                dfs.Text = Util.GetItemGradeStep(item.Step);
                            }
                            else
                                c1.IsVisible = false;

                            break;
                    }
                }
            }

            // subquest information
            // 서브 퀘스트 정보를 표시
            for (int i = 0, count = this.subQuests.Controls.Count; i < count; ++i)
            {
                // Children are matched by name: each SubQuestN label shows the localized name of
                // that sub-quest id, and each RewardN label shows its contents string formatted
                // with the reward amount.
                dfControl dfc = this.subQuests.Controls[i];
                switch (dfc.name)
                {
                    case "SubQuest1":
                        dfLabel dflsq0 = dfc as dfLabel;
                        dflsq0.Text = Util.LocalizedNameString(quest.SubQuest1.ToString());
                        break;
                    case "SubQuest2":
                        dfLabel dflsq1 = dfc as dfLabel;
                        dflsq1.Text = Util.LocalizedNameString(quest.SubQuest2.ToString());
                        break;
                    case "SubQuest3":
                        dfLabel dflsq2 = dfc as dfLabel;
                        dflsq2.Text = Util.LocalizedNameString(quest.SubQuest3.ToString());
                        break;
                    case "Reward1":
                        dfLabel dflr0 = dfc as dfLabel;
                        // Only the first achievement found is used; when none is found, the reward
                        // label is blanked.
                        List<SDataAchievement> data0 = SystemDataMgr.Instance.AchievementMgr.Find(quest.SubQuest1);
                        if (data0 != null && data0.Count > 0)
                            dflr0.Text = string.Format(Util.LocalizedContentsString(quest.SubQuest1.ToString()), Util.ReviseFloatError(data0[0].RewardAmount, 2));
                        else
                            dflr0.Text = string.Empty;
                        break;
                    case "Reward2":
                        dfLabel dflr1 = dfc as dfLabel;
                        List<SDataAchievement> data1 = SystemDataMgr.Instance.AchievementMgr.Find(quest.SubQuest2);
                        if (data1 != null && data1.Count > 0)
                            dflr1.Text = string.Format(Util.LocalizedContentsString(quest.SubQuest2.ToString()), Util.ReviseFloatError(data1[0].RewardAmount, 2));
                        else
                            dflr1.Text = string.Empty;
                        break;
                    case "Reward3":
                        dfLabel dflr2 = dfc as dfLabel;
                        List<SDataAchievement> data2 = SystemDataMgr.Instance.AchievementMgr.Find(quest.SubQuest3);
                        if (data2 != null && data2.Count > 0)
                            dflr2.Text = string.Format(Util.LocalizedContentsString(quest.SubQuest3.ToString()), Util.ReviseFloatError(data2[0].RewardAmount, 2));
                        else
                            dflr2.Text = string.Empty;
                        break;
                }
            }

            // exp, gold, limittime, guild fame
            // EXP, 골드, 제한 시간, 길드 명성을 표시한다
            itemPrefab = null;
            // revise_level is added as a fraction of the base value: for example, EXP 200 with
            // revise 0.15 gives 200 + 30 = 230, which is then floored.
            float revise_level = Util.GetPlayerLevelRevise(quest.RecommendLevel);
            for (int i = 0, count = this.questInfo.Controls.Count; i < count; ++i)
            {
                dfControl dfc = this.questInfo.Controls[i];
                switch (dfc.name)
                {
                    case "Exp":
                        dfLabel dfle = dfc as dfLabel;
                        // EventExp replaces EXP only when the running event is BonusExp and its
                        // status is Start.
                        float exp = (Player.Instance.EventRunning == (int)ManageEventType.BonusExp && Player.Instance.StatusRunningEvent == (int)ManageEvent.Start) ? this.quest.EventExp : this.quest.EXP;
                        if (revise_level != 0)
                        {
                            exp += exp * revise_level;
                            exp = Mathf.Floor(exp);
                        }

                        dfle.Text = Util.ConvertNumberForm(exp);
                        if (Player.Instance.EventRunning == (int)ManageEventType.BonusExp && Player.Instance.StatusRunningEvent == (int)ManageEvent.Start)
                        {
                            (dfle.transform.GetChild(0)).gameObject.SetActive(true);
                            dfLabel lbl = (dfle.transform.GetChild(0)).GetComponentInChildren<dfLabel>();
                            lbl.Text = Util.LocalizedNameString(((ManageEventType)Player.Instance.EventRunning).ToString());
                        }
                        else
                            (dfle.transform.GetChild(0)).gameObject.SetActive(false);
                        break;
                    case "Gold":
                        dfLabel dflg = dfc as dfLabel;
                        // EventGold replaces Gold under the same rule, with BonusGold and Start; a
                        // zero gold value skips the adjustment and stays zero.
                        float gold = (Player.Instance.EventRunning == (int)ManageEventType.BonusGold && Player.Instance.StatusRunningEvent == (int)ManageEvent.Start) ? this.quest.EventGold : this.quest.Gold;
                        if (gold != 0)
                        {
                            gold += gold * revise_level;
                            gold = Mathf.Floor(gold);
                        }

                        dflg.Text = Util.ConvertNumberForm(gold);
                        if (Player.Instance.EventRunning == (int)ManageEventType.BonusGold && Player.Instance.StatusRunningEvent == (int)ManageEvent.Start)
                        {
                            (dflg.transform.GetChild(0)).gameObject.SetActive(true);
                            dfLabel lbl = (dflg.transform.GetChild(0)).GetComponentInChildren<dfLabel>();
                            lbl.Text = Util.LocalizedNameString(((ManageEventType)Player.Instance.EventRunning).ToString());
                        }
                        else
                            (dflg.transform.GetChild(0)).gameObject.SetActive(false);

                        break;
                    case "LimitTime":
                        dfLabel dflt = dfc as dfLabel;
                        // LimitTime is converted to a readable duration string.
                        dflt.Text = Util.ConvertDetailTimeString(this.quest.LimitTime);
                        break;
                    case "GuildFame":
                        dfLabel dflgf = dfc as dfLabel;
                        // EarnGuildFame is shown with the same number formatting as exp and gold.
                        dflgf.Text = Util.ConvertNumberForm(this.quest.EarnGuildFame);
                        break;
                }
            }

            // quest battle info
            // 퀘스트의 전투 관련 정보 표시
            for (int i = 0, count = this.battleInfo.Controls.Count; i < count; ++i)
            {
                dfControl dfc = this.battleInfo.Controls[i];
                switch (dfc.name)
                {
                    case "RecommendAttack":
                        dfLabel dfadr = dfc as dfLabel;
                        // RecommendAttack[0] is always read, so the array needs at least one
                        // entry; a second name is appended after ", " only when the length is
                        // exactly 2.
                        dfadr.Text = string.Format(Util.LocalizedContentsString("RECOMMENDATTACK"), Util.LocalizedNameString(quest.RecommendAttack[0]), quest.RecommendAttack.Length == 2 ? Util.AppendString(", ", Util.LocalizedNameString(quest.RecommendAttack[1])) : string.Empty);
                        break;
                    case "RecommendDefense":
                        dfLabel dfdf = dfc as dfLabel;
                        // RecommendDefense follows the same rule as RecommendAttack.
                        dfdf.Text = string.Format(Util.LocalizedContentsString("RECOMMENDDEFENSE"), Util.LocalizedNameString(quest.RecommendDefense[0]), quest.RecommendDefense.Length == 2 ? Util.AppendString(", ", Util.LocalizedNameString(quest.RecommendDefense[1])) : string.Empty);
                        break;
                    case "RecommendLv":
                        dfLabel dflr = dfc as dfLabel;
                        int quest_level = quest.RecommendLevel;
                        // The recommended level is drawn in white when the player meets it, and in
                        // red otherwise.
                        if (Player.Instance.Level >= quest_level)
                            dflr.Color = Color.white;
                        else
                            dflr.Color = new Color32(178, 52, 47, 255);
                        dflr.Text = string.Format(Util.LocalizedContentsString("RECOMMENDLEVEL"), quest_level);
                        break;
                }
            }

            // save selected quest
            SaveDataMgr.WriteUserData("?tag=SELECTACT", this.quest.Act);
            // The act, index and level of the selected quest are written, then SaveUserData saves
            // them together.
            SaveDataMgr.WriteUserData("?tag=SELECTQUESTINDEX", this.quest.Index);
            SaveDataMgr.WriteUserData("?tag=SELECTQUESTLEVEL", this.quest.QuestLevel);
            SaveDataMgr.SaveUserData();

            Dictionary<int, int> last_record;
            // This restores the preset that OnCreateQuest stored for this quest index. TryGetValue
            // writes 0 on a miss, so the slot is reset to -1 explicitly.
            if (SaveDataMgr.LoadUserDictionaryData("?tag=LASTUSEDPRESET", out last_record))
            {
                if (last_record.TryGetValue(this.quest.Index, out this.select_slot) == false)
                    this.select_slot = -1;
            }

            // Applies select_slot to the inventory manager and the preset label.
            this.SetPreset();

            // 튜토리얼 오버레이
            if (CampMgr.Instance.IsTutorial == true)
            {
                CampMgr.Instance.NextTutorialOverlay();
            }

            // Start is enabled for quest 20001 at level 1, for quests with no previous quest, or
            // when the previous quest and level have been cleared.
            this.start.IsEnabled = (this.quest.Index == 20001 && this.quest.QuestLevel == 1) || this.quest.PrevIndex == 0 || Util.IsClearedQuest(this.quest.PrevIndex, this.quest.PrevLevel);
        }

        // 프리셋 목록에서 다음 것
        public void NextPreset()
        {
            // Forward cycle with wraparound; with PresetCount 3 the sequence is -1, 0, 1, 2, -1.
            if (this.select_slot < (Player.Instance.InvenMgr.PresetCount - 1) )
                ++this.select_slot;
            else
                this.select_slot = -1;

            this.SetPreset();
        }

        // 프리셋 목록에서 이전 것
        public void PreviousPreset()
        {
            // Backward cycle: -1 wraps to PresetCount - 1, then steps down through 0 back to -1.
            if (this.select_slot == -1)
                this.select_slot = Player.Instance.InvenMgr.PresetCount - 1;
            else
                --this.select_slot;

            this.SetPreset();
        }

        public void SetPreset()
        {
            // The preset index is set before ItemPreset is read; a null set shows the localized
            // default preset name.
            Player.Instance.InvenMgr.preset = this.select_slot;

            ItemSet set = Player.Instance.InvenMgr.ItemPreset;
            if (set == null)
                this.presetName.Text = Util.LocalizedNameString("DEFAULTPRESET");
            else
                this.presetName.Text = set.GetName();
        }

        public void Clear()
        {
            // The preset is reset even when no quest is open.
            Player.Instance.InvenMgr.preset = -1;
            this.select_slot = -1;
            if (this.quest == null)
                return;

            this.panel.IsVisible = false;

            // monster textures should be unloaded
            // 몬스터 텍스쳐는 정리해야한다
            for (int i = 0, count = this.quest.Monsters.Length; i < count; ++i)
            {
                // Unloads the icon of every nonzero monster entry, matching the textures that Init
                // loaded.
                int monster_index = this.quest.Monsters[i];
                if (monster_index == 0)
                    continue;

                SDataMonster monster = SystemDataMgr.Instance.MonsterMgr.Find(this.quest.Monsters[i]);
                if (monster != null)
                    ResourcesMgr.UnLoadResource("UI/Monster/" + monster.Icon);
            }

            // Removes the drop item entries so the next Init starts with an empty list.
            Util.AllRemoveChildControl(this.items);
            this.quest = null;
            this.StopAllCoroutines();

            // Also closes any item information that was opened from a drop item click.
            CampMgr.Instance.CloseItemInformation();
        }

        // quest start
        public void CreateQuest()
        {
            // 튜토리얼
            if (this.quest.Index != 20001 || this.quest.QuestLevel != 1)
            {
                // Every quest other than 20001 at level 1 requires its previous quest and level to
                // be cleared.
                if (Util.IsClearedQuest(this.quest.PrevIndex, this.quest.PrevLevel) == false)
                    return;
            }

            // Outside the tutorial, a full inventory blocks the start and shows a toast instead.
            if (CampMgr.Instance.IsTutorial == false && Player.Instance.InvenMgr.IsMax)
            {
                CampMgr.Instance.AddToast(Util.LocalizedContentsString("EXCESS_INVENTORY_SLOT_MAXCOUNT"));
                return;
            }

            // QuestLevel is sent as a byte; the reply arrives in OnCreateQuest.
            WebController.Instance.CreateQuest(this.quest.Index, (byte)this.quest.QuestLevel, this.OnCreateQuest<object>);
        }

        private void OnCreateQuest<T>(T data)
        {
            // The as cast yields null for any other type, and the value is passed to
            // GameMgr.response as is.
            WelvaDex.Res_CreateQuest response = data as WelvaDex.Res_CreateQuest;

            // save last used select preset
            Dictionary<int, int> record;
            // With no preset chosen, this quest's entry is removed so that Init falls back to -1;
            // otherwise the entry is added or overwritten with the current preset.
            if (Player.Instance.InvenMgr.preset == -1)
            {
                if (SaveDataMgr.LoadUserDictionaryData("?tag=LASTUSEDPRESET", out record))
                {
                    if (record.ContainsKey(this.quest.Index))
                        record.Remove(this.quest.Index);
                }
                else
                    record = new Dictionary<int, int>();
            }
            else
            {
                if (SaveDataMgr.LoadUserDictionaryData("?tag=LASTUSEDPRESET", out record))
                {
                    if (record.ContainsKey(this.quest.Index))
                        record[this.quest.Index] = Player.Instance.InvenMgr.preset;
                    else
                        record.Add(this.quest.Index, Player.Instance.InvenMgr.preset);
                }
                else
                {
                    record = new Dictionary<int, int>();
                    record.Add(this.quest.Index, Player.Instance.InvenMgr.preset);
                }
            }

            // The dictionary is written back and saved before leaving the camp, so Init can
            // restore the preset next time.
            SaveDataMgr.WriteUserData("?tag=LASTUSEDPRESET", record);
            SaveDataMgr.SaveUserData();

            // enter game
            GameMgr.QuestData = this.quest;
            // GameMgr receives both the quest and the server response before the scene change.
            GameMgr.response = response;
            CampMgr.Instance.GoToGame();
        }

        public void Close()
        {
            // Closing only runs Clear; the panel is hidden there only when a quest was open.
            this.Clear();
        }

        public void ViewInfo<T>(T data)
        {
            // Forwards the clicked item to CampMgr's item information view.
            CampMgr.Instance.ItemInformation<T>(data);
        }
    }
}
