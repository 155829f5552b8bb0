using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using WelvaDex;

namespace Ire
{
	public static class Util
	{
		static readonly Color32[] grade_colors =
		{
			new Color32(255, 255, 255, 255),
			new Color32(92, 199, 74, 255),
			new Color32(66, 140, 240, 255),
			new Color32(171, 84, 230, 255),
			new Color32(255, 160, 40, 255)
		};

		/// <summary>
		/// The texts of the SDataLocalize row of that key; a key with no row shows as it is.
		/// </summary>
		public static string LocalizedNameString(string key)
		{
			SDataLocalize row = SystemDataMgr.Instance.LocalizeMgr.Find(key);
			return row == null ? key : row.Name;
		}

		public static string LocalizedContentsString(string key)
		{
			SDataLocalize row = SystemDataMgr.Instance.LocalizeMgr.Find(key);
			return row == null ? key : row.Contents;
		}

		public static string LocalizedTooltipString(string key)
		{
			SDataLocalize row = SystemDataMgr.Instance.LocalizeMgr.Find(key);
			return row == null ? key : row.Tooltip;
		}

		public static string AppendString(params object[] parts)
		{
			StringBuilder builder = new StringBuilder();
			foreach (object part in parts)
				builder.Append(part);
			return builder.ToString();
		}

		/// <summary>
		/// dfGUI's markup that shows a sprite inside a label's text.
		/// </summary>
		public static string SpriteMarkup(string sprite)
		{
			return AppendString("[sprite \"", sprite, "\"]");
		}

		/// <summary>
		/// Thousands grouped with commas: 1200 gives "1,200".
		/// </summary>
		public static string ConvertNumberForm(double value)
		{
			return value.ToString("#,0", CultureInfo.InvariantCulture);
		}

		public static float ReviseFloatError(float value, int digits)
		{
			return (float)System.Math.Round(value, digits);
		}

		public static System.TimeSpan ConvertSecToTimeSpan(int sec)
		{
			return System.TimeSpan.FromSeconds(sec);
		}

		/// <summary>
		/// The two largest units: "2d 5h", "3h 20m", or minutes alone.
		/// </summary>
		public static string ConvertTimesAfterString(System.TimeSpan time)
		{
			if (time.Days > 0)
				return string.Format("{0}d {1}h", time.Days, time.Hours);
			if (time.Hours > 0)
				return string.Format("{0}h {1}m", time.Hours, time.Minutes);
			return string.Format("{0}m", time.Minutes);
		}

		/// <summary>
		/// Hours, minutes and seconds in full: 900 gives "00:15:00".
		/// </summary>
		public static string ConvertDetailTimeString(int sec)
		{
			return string.Format("{0:D2}:{1:D2}:{2:D2}", sec / 3600, sec / 60 % 60, sec % 60);
		}

		/// <summary>
		/// As ConvertDetailTimeString, without the hours while there are none: 125 gives "02:05".
		/// </summary>
		public static string ConvertDetailCutTimeString(int sec)
		{
			return sec >= 3600 ? ConvertDetailTimeString(sec) : string.Format("{0:D2}:{1:D2}", sec / 60, sec % 60);
		}

		/// <summary>
		/// The largest unit and the next: "1h 5m", "4m 10s", "9s".
		/// </summary>
		public static string ConvertSimpleTimeString(int sec)
		{
			if (sec >= 3600)
				return string.Format("{0}h {1}m", sec / 3600, sec / 60 % 60);
			if (sec >= 60)
				return string.Format("{0}m {1}s", sec / 60, sec % 60);
			return string.Format("{0}s", sec);
		}

		public static Color32 GetItemGradeColor(int grade)
		{
			return grade_colors[Mathf.Clamp(grade - 1, 0, grade_colors.Length - 1)];
		}

		public static string GetItemRarityFrame(int rarity)
		{
			return AppendString("Frame_Rarity", rarity);
		}

		public static string GetItemGradeString(int grade, int plus)
		{
			string text = LocalizedNameString(AppendString("GRADE", grade));
			return plus > 0 ? AppendString(text, " +", plus) : text;
		}

		public static string GetItemGradeStep(int step)
		{
			return string.Format(LocalizedContentsString("ITEMSTEP"), step);
		}

		/// <summary>
		/// The fraction of the LevelRevise row that the player's gap to the recommended level
		/// falls in; 0 below the first row.
		/// </summary>
		public static float GetPlayerLevelRevise(int recommend_level)
		{
			int gap = recommend_level - Player.Instance.Level;
			float revise = 0;
			foreach (SDataLevelRevise row in SystemDataMgr.Instance.LevelRevise)
			{
				if (row.Gap <= gap)
					revise = row.Revise;
			}
			return revise;
		}

		public static bool IsClearedQuest(int index, int level)
		{
			MyQuestData quest = Player.Instance.ClearedQuests.Find(q => q.quest_index == index);
			return quest != null && quest.clear_rank_info.Exists(r => r.quest_level == level);
		}

		public static void AllRemoveChildControl(dfControl control)
		{
			for (int i = control.transform.childCount - 1; i >= 0; --i)
				Object.Destroy(control.transform.GetChild(i).gameObject);
		}

		public static void PlayParticle(string path, Transform parent)
		{
			GameObject particle = Object.Instantiate(ResourcesMgr.LoadResource(path) as GameObject);
			particle.transform.SetParent(parent);
		}
	}
}
