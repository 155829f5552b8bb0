/*
 * Serializable message classes for the wire protocol. Each Res_ class opens with an int error_code
 * and then carries the data of its call; a Req_ class carries only what a call sends. Lists and
 * nested objects are created along with their field, so a freshly made instance has empty lists
 * rather than null ones.
 */
using System;
using System.Collections.Generic;

namespace WelvaDex
{
	[Serializable]
	public class Res_GetMyCharacterData
	{
		public int error_code;
		public int character_level;
		public bool is_new_post;
		public LoginCharacterData character_data = new LoginCharacterData();
	}

	[Serializable]
	public class Res_GetInventoryData
	{
		public int error_code;
		public int max_count;
		public List<InventoryData> items = new List<InventoryData>();
		public List<ItemSetData> presets = new List<ItemSetData>();
	}

	[Serializable]
	public class Res_GetMyQuestList
	{
		public int error_code;
		public List<MyQuestData> quest_list = new List<MyQuestData>();
	}

	/// <summary>
	/// Has no fields, so an instance carries no data of its own.
	/// </summary>
	[Serializable]
	public class Req_TimeEventCheck
	{
	}

	/// <summary>
	/// remain_sec counts to the next change of the event's status.
	/// </summary>
	[Serializable]
	public class Res_TimeEventCheck
	{
		public int error_code;
		public int event_type;
		public int event_status;
		public int remain_sec;
	}

	[Serializable]
	public class CampTaskData
	{
		public int index;
		public CampTaskType task_type;
		public int remain_sec;
	}

	[Serializable]
	public class Res_Campzone
	{
		public int error_code;
		public List<CampTaskData> task_list = new List<CampTaskData>();
	}

	[Serializable]
	public class Res_PostList
	{
		public int error_code;
		public List<PostData> post_list = new List<PostData>();
	}

	[Serializable]
	public class Res_PostAttachReceive
	{
		public int error_code;
		public List<PostData> post_list = new List<PostData>();
		public List<InventoryData> item_list = new List<InventoryData>();
	}

	[Serializable]
	public class Res_CreateQuest
	{
		public int error_code;
	}

	[Serializable]
	public class Res_CreateSalvation
	{
		public int error_code;
	}

	[Serializable]
	public class Res_GetOtherCharacterData
	{
		public int error_code;
		public OtherCharacterData character_data = new OtherCharacterData();
	}

	[Serializable]
	public class Res_GetWorldboss
	{
		public int error_code;
		/// <summary>
		/// Both grades are bytes, so only values 0 to 255 fit.
		/// </summary>
		public byte boss_grade;
		public byte boss_top_grade;
		public int clear_count;
		public int remain_free_level_down_sec;
	}

	[Serializable]
	public class Req_WorldbossLevelDown
	{
		public int boss_index;
	}

	[Serializable]
	public class Res_WorldbossLevelDown
	{
		public int error_code;
		public byte boss_grade;
		public int clear_count;
		/// <summary>
		/// This answer names the free time remain_free_grade_down_sec, while Res_GetWorldboss names
		/// it remain_free_level_down_sec, so each reader must use the matching name.
		/// </summary>
		public int remain_free_grade_down_sec;
	}

	[Serializable]
	public class Res_CreateWorldboss
	{
		public int error_code;
		public int boss_index;
	}

	[Serializable]
	public class Req_PremiumShopBuyItem
	{
		public int product_index;
	}

	[Serializable]
	public class Res_PremiumShopBuyItem
	{
		public int error_code;
		public int character_gem;
		public List<InventoryData> items = new List<InventoryData>();
	}
}
