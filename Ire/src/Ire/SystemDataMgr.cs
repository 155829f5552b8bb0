/*
 * Reads each game table from its JSON text asset into a list of rows, then wraps the lists in
 * managers that look rows up by key. Load fills every field of the shared Instance in turn. The
 * generic managers search their rows one by one and log a missing row unless the caller allows it.
 * Localize rows are instead indexed by key in a dictionary, and LevelRevise stays a plain list.
 */
using System.Collections.Generic;
using UnityEngine;
using WelvaDex;

namespace Ire
{
	/// <summary>
	/// The game's tables, read from the text assets under Data/ in Resources.
	/// </summary>
	public class SystemDataMgr
	{
		public static readonly SystemDataMgr Instance = new SystemDataMgr();

		public SDataQuestMgr QuestMgr;
		public SDataItemMgr ItemMgr;
		public SDataMonsterMgr MonsterMgr;
		public SDataAchievementMgr AchievementMgr;
		public SDataWorldBossMgr WorldBossMgr;
		public SDataLocalizeMgr LocalizeMgr;
		public SDataPremiumShopMgr PremiumShopMgr;
		public List<SDataLevelRevise> LevelRevise;

		/// <summary>
		/// Every field stays null until this runs, so it must come before any Find or localized
		/// string; CampMgr's Awake calls it. A second call replaces every table with a fresh read.
		/// </summary>
		public void Load()
		{
			QuestMgr = new SDataQuestMgr { Rows = Read<SDataQuest>("Quest") };
			ItemMgr = new SDataItemMgr { Rows = Read<SDataItem>("Item") };
			MonsterMgr = new SDataMonsterMgr { Rows = Read<SDataMonster>("Monster") };
			AchievementMgr = new SDataAchievementMgr { Rows = Read<SDataAchievement>("Achievement") };
			WorldBossMgr = new SDataWorldBossMgr { Rows = Read<SDataWorldBoss>("WorldBoss") };
			LocalizeMgr = new SDataLocalizeMgr(Read<SDataLocalize>("Localize"));
			PremiumShopMgr = new SDataPremiumShopMgr { Rows = Read<SDataPremiumShop>("PremiumShop") };
			LevelRevise = Read<SDataLevelRevise>("LevelRevise");
		}

		static List<T> Read<T>(string table)
		{
			// The path is Data/ plus the table name, so "Quest" loads Data/Quest.
			TextAsset asset = Resources.Load("Data/" + table) as TextAsset;
			return JsonHelper.Deserialize<List<T>>(asset.text);
		}
	}

	public class SDataMgr<T>
	{
		/// <summary>
		/// Set by Load through an object initializer; null before that.
		/// </summary>
		public List<T> Rows;

		/// <summary>
		/// A missing row gives null; it is reported as an error unless the caller allows it.
		/// </summary>
		protected T Find(System.Predicate<T> match, bool allow_missing, object key)
		{
			// List.Find gives the first match, so among rows with the same key the earlier one
			// wins; no match gives null for these row classes.
			T row = Rows.Find(match);
			if (row == null && !allow_missing)
				Debug.LogError(Util.AppendString(typeof(T).Name, " not found: ", key));
			return row;
		}
	}

	public class SDataQuestMgr : SDataMgr<SDataQuest>
	{
		public SDataQuest Find(int index, int level)
		{
			// A quest row is keyed by index and level together, but the logged key is the index
			// alone.
			return Find(q => q.Index == index && q.QuestLevel == level, false, index);
		}
	}

	public class SDataItemMgr : SDataMgr<SDataItem>
	{
		public SDataItem Find(int index, bool allow_missing)
		{
			return Find(i => i.Index == index, allow_missing, index);
		}
	}

	public class SDataMonsterMgr : SDataMgr<SDataMonster>
	{
		public SDataMonster Find(int index)
		{
			// Index 0 may be missing without a log, so Find(0) quietly gives null; any other
			// missing index is logged.
			return Find(m => m.Index == index, index == 0, index);
		}
	}

	public class SDataAchievementMgr : SDataMgr<SDataAchievement>
	{
		public List<SDataAchievement> Find(int index)
		{
			// Gives every row with that index, an empty list when there are none, and never logs.
			return Rows.FindAll(a => a.Index == index);
		}
	}

	public class SDataWorldBossMgr : SDataMgr<SDataWorldBoss>
	{
		public SDataWorldBoss Find(int index, int grade, bool allow_missing)
		{
			return Find(b => b.Index == index && b.BossGrade == grade, allow_missing, index);
		}
	}

	public class SDataPremiumShopMgr : SDataMgr<SDataPremiumShop>
	{
		public SDataPremiumShop Find(int index)
		{
			return Find(p => p.Index == index, false, index);
		}
	}

	public class SDataLocalizeMgr
	{
		Dictionary<string, SDataLocalize> rows = new Dictionary<string, SDataLocalize>();

		public SDataLocalizeMgr(List<SDataLocalize> list)
		{
			// The indexer overwrites, so among rows with the same key the last one wins.
			foreach (SDataLocalize row in list)
				rows[row.Key] = row;
		}

		public SDataLocalize Find(string key)
		{
			SDataLocalize row;
			// A missing key leaves row null without a log; Util's localized strings then show the
			// key itself.
			rows.TryGetValue(key, out row);
			return row;
		}
	}

	public class SDataQuest
	{
		public int Index;
		public int QuestLevel;
		public int Act;
		public int PrevIndex;
		public int PrevLevel;
		public int Boss;
		/// <summary>
		/// These arrays start empty rather than null.
		/// </summary>
		public int[] Monsters = new int[0];
		public int[] DropItems = new int[0];
		public int SubQuest1;
		public int SubQuest2;
		public int SubQuest3;
		public int RecommendLevel;
		public string[] RecommendAttack;
		public string[] RecommendDefense;
		public int EXP;
		public int EventExp;
		public int Gold;
		public int EventGold;
		public int LimitTime;
		public int EarnGuildFame;
	}

	public class SDataItem
	{
		public int Index;
		public string Localize;
		public string IconName;
		public ItemCategory Category;
		public int Grade;
		public int Rarity;
		public int Step;
		public int MaxCount;
	}

	public class SDataMonster
	{
		public int Index;
		public string Localize;
		public string Icon;
		public int Level;
	}

	public class SDataAchievement
	{
		public int Index;
		public float RewardAmount;
	}

	public class SDataWorldBoss
	{
		public int Index;
		public int BossGrade;
		public int LevelUpClearCount;
		public int LevelUpRewardGem;
		public int LevelDownPrice;
		public int StartPrice;
		public int EventStartPrice;
		public int[] BonusDropItems = new int[0];
	}

	public class SDataLocalize
	{
		public string Key;
		public string Name;
		public string Contents;
		public string Tooltip;
	}

	public class SDataPremiumShop
	{
		public int Index;
		public int Price;
	}

	/// <summary>
	/// The fraction added to a quest's exp and gold from Gap on, where Gap is the recommended
	/// level less the player's.
	/// </summary>
	public class SDataLevelRevise
	{
		public int Gap;
		/// <summary>
		/// Util.GetPlayerLevelRevise takes the last row in list order whose Gap is at most the gap,
		/// so row order matters. With rows (0, 0.1) then (5, 0.2), a gap of 3 gives 0.1, a gap of 7
		/// gives 0.2 and a gap of -1 gives 0.
		/// </summary>
		public float Revise;
	}
}
