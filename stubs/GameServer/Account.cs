// Stand-in for the game's server: one account, read from seed.json, and the rules that answer and change it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using WelvaDex;

namespace GameServerStandIn
{
	public class WorldBoss
	{
		public int boss_index;
		public int boss_grade;
		public int boss_top_grade;
		public int clear_count;
		public int free_level_down_sec;
		public int free_level_down_cooldown_sec;
		public int level_down_price;
		public int start_price;
		public int event_start_price;

		/// <summary>
		/// Seconds after the server's start at which free_level_down_sec was last set.
		/// </summary>
		[JsonIgnore]
		public int FreeSetAt;
	}

	public class EventPhase
	{
		public int event_type;
		public int event_status;
		public int sec;
	}

	public class ShopItem
	{
		public int item_index;
		public int item_type;
		public int item_count;
	}

	public class ShopProduct
	{
		public int index;
		public int price;
		public List<ShopItem> items = new List<ShopItem>();
	}

	/// <summary>
	/// The live state of the one account. The fields are the seed's; every answer is made from them,
	/// and the requests that spend or claim change them. Times count in whole seconds from Started.
	/// </summary>
	public class Account
	{
		public int character_level;
		public string character_name;
		public int character_gem;
		public int character_gold;
		public int character_bone;
		public int max_count;
		public List<InventoryData> items = new List<InventoryData>();
		public List<ItemSetData> presets = new List<ItemSetData>();
		public List<MyQuestData> cleared_quests = new List<MyQuestData>();
		public List<int> playable_quests = new List<int>();
		public List<PostData> mails = new List<PostData>();
		public List<WorldBoss> world_bosses = new List<WorldBoss>();
		public List<EventPhase> time_event_phases = new List<EventPhase>();
		public List<CampTaskData> camp_tasks = new List<CampTaskData>();
		public List<ShopProduct> shop_products = new List<ShopProduct>();

		/// <summary>
		/// The server's start; the seed's remain_sec values count down from here.
		/// </summary>
		[JsonIgnore]
		public DateTime Started = DateTime.UtcNow;

		public static Account Load(string seedPath)
		{
			return JsonConvert.DeserializeObject<Account>(System.IO.File.ReadAllText(seedPath));
		}

		public int Elapsed()
		{
			return (int)(DateTime.UtcNow - Started).TotalSeconds;
		}

		public Res_GetMyCharacterData GetMyCharacterData()
		{
			Res_GetMyCharacterData res = new Res_GetMyCharacterData();
			res.character_level = character_level;
			res.is_new_post = LiveMails().Count > 0;
			res.character_data.character_name = character_name;
			res.character_data.character_gem = character_gem;
			res.character_data.character_gold = character_gold;
			res.character_data.character_bone = character_bone;
			return res;
		}

		public Res_GetInventoryData GetInventoryData()
		{
			Res_GetInventoryData res = new Res_GetInventoryData();
			res.max_count = max_count;
			res.items.AddRange(items);
			res.presets.AddRange(presets);
			return res;
		}

		public Res_GetMyQuestList GetMyQuestList()
		{
			Res_GetMyQuestList res = new Res_GetMyQuestList();
			res.quest_list.AddRange(cleared_quests);
			return res;
		}

		/// <summary>
		/// Plays the phases in order from the start; after the last one, its type is answered as ended.
		/// </summary>
		public Res_TimeEventCheck TimeEventCheck()
		{
			Res_TimeEventCheck res = new Res_TimeEventCheck();
			int elapsed = Elapsed();
			foreach (EventPhase phase in time_event_phases)
			{
				if (elapsed < phase.sec)
				{
					res.event_type = phase.event_type;
					res.event_status = phase.event_status;
					res.remain_sec = phase.sec - elapsed;
					return res;
				}
				elapsed -= phase.sec;
			}
			if (time_event_phases.Count > 0)
			{
				res.event_type = time_event_phases[time_event_phases.Count - 1].event_type;
				res.event_status = (int)ManageEvent.End;
			}
			return res;
		}

		public Res_Campzone Campzone()
		{
			Res_Campzone res = new Res_Campzone();
			int elapsed = Elapsed();
			foreach (CampTaskData task in camp_tasks)
			{
				CampTaskData live = new CampTaskData();
				live.index = task.index;
				live.task_type = task.task_type;
				live.remain_sec = Math.Max(0, task.remain_sec - elapsed);
				res.task_list.Add(live);
			}
			return res;
		}

		public Res_PostList PostList()
		{
			Res_PostList res = new Res_PostList();
			res.post_list = LiveMails();
			return res;
		}

		public Res_PostAttachReceive PostAttachReceive(Req_PostAttachReceive req)
		{
			Res_PostAttachReceive res = new Res_PostAttachReceive();
			List<PostData> live = LiveMails();
			List<PostData> claimed = new List<PostData>();
			foreach (PostData mail in live)
			{
				if (req.post_sn == 0 || mail.post_sn == req.post_sn)
				{
					claimed.Add(mail);
				}
			}
			if (req.post_sn != 0 && claimed.Count == 0)
			{
				res.error_code = (int)SERVER_ERROR.NOT_EXIST_REQUEST;
				return res;
			}
			foreach (PostData mail in claimed)
			{
				switch ((RewardType)mail.attach_type)
				{
					case RewardType.Gold:
						character_gold += mail.attach_item_count;
						break;
					case RewardType.Gem:
						character_gem += mail.attach_item_count;
						break;
					case RewardType.Bone:
						character_bone += mail.attach_item_count;
						break;
					case RewardType.Item:
						res.item_list.Add(AddItem(mail.attach_item_index, mail.attach_item_type, mail.attach_item_count));
						break;
				}
				mails.RemoveAll(m => m.post_sn == mail.post_sn);
			}
			res.post_list = LiveMails();
			return res;
		}

		public Res_CreateQuest CreateQuest(Req_CreateQuest req)
		{
			Res_CreateQuest res = new Res_CreateQuest();
			if (!playable_quests.Contains(req.quest_index))
			{
				res.error_code = (int)SERVER_ERROR.NOT_FIND_SYSTEMDATA_QUEST;
			}
			else if (items.Count >= max_count)
			{
				res.error_code = (int)SERVER_ERROR.EXCESS_INVENTORY_SLOT_MAXCOUNT;
			}
			return res;
		}

		public Res_GetWorldboss GetWorldboss(Req_GetWorldboss req)
		{
			Res_GetWorldboss res = new Res_GetWorldboss();
			WorldBoss boss = FindBoss(req.boss_index);
			if (boss == null)
			{
				res.error_code = (int)SERVER_ERROR.NOT_FIND_SYSTEMDATA;
				return res;
			}
			res.boss_grade = (byte)boss.boss_grade;
			res.boss_top_grade = (byte)boss.boss_top_grade;
			res.clear_count = boss.clear_count;
			res.remain_free_level_down_sec = FreeRemain(boss);
			return res;
		}

		/// <summary>
		/// Free once the free time has run out; before that it costs the boss's level_down_price in gems.
		/// </summary>
		public Res_WorldbossLevelDown WorldbossLevelDown(Req_WorldbossLevelDown req)
		{
			Res_WorldbossLevelDown res = new Res_WorldbossLevelDown();
			WorldBoss boss = FindBoss(req.boss_index);
			if (boss == null)
			{
				res.error_code = (int)SERVER_ERROR.NOT_FIND_SYSTEMDATA;
				return res;
			}
			if (boss.boss_grade <= 1)
			{
				res.error_code = (int)SERVER_ERROR.CAN_NOT_LEVEL_DOWN;
				return res;
			}
			if (FreeRemain(boss) > 0)
			{
				if (character_gem < boss.level_down_price)
				{
					res.error_code = (int)SERVER_ERROR.SHORTAGE_GEM;
					return res;
				}
				character_gem -= boss.level_down_price;
			}
			boss.boss_grade -= 1;
			boss.clear_count = 0;
			boss.free_level_down_sec = boss.free_level_down_cooldown_sec;
			boss.FreeSetAt = Elapsed();
			res.boss_grade = (byte)boss.boss_grade;
			res.clear_count = boss.clear_count;
			res.remain_free_grade_down_sec = FreeRemain(boss);
			return res;
		}

		public Res_CreateWorldboss CreateWorldboss(Req_CreateWorldboss req)
		{
			Res_CreateWorldboss res = new Res_CreateWorldboss();
			WorldBoss boss = FindBoss(req.boss_index);
			if (boss == null)
			{
				res.error_code = (int)SERVER_ERROR.NOT_FIND_SYSTEMDATA;
				return res;
			}
			if (req.boss_grade != boss.boss_grade)
			{
				res.error_code = (int)SERVER_ERROR.INVALID_REQUEST;
				return res;
			}
			Res_TimeEventCheck timeEvent = TimeEventCheck();
			bool bossEvent = timeEvent.event_type == (int)ManageEventType.Boss && timeEvent.event_status == (int)ManageEvent.Start;
			int price = bossEvent ? boss.event_start_price : boss.start_price;
			if (character_bone < price)
			{
				res.error_code = (int)SERVER_ERROR.SHORTAGE_BONE;
				return res;
			}
			if (items.Count >= max_count)
			{
				res.error_code = (int)SERVER_ERROR.EXCESS_INVENTORY_SLOT_MAXCOUNT;
				return res;
			}
			character_bone -= price;
			res.boss_index = boss.boss_index;
			return res;
		}

		public Res_PremiumShopBuyItem PremiumShopBuyItem(Req_PremiumShopBuyItem req)
		{
			Res_PremiumShopBuyItem res = new Res_PremiumShopBuyItem();
			ShopProduct product = shop_products.Find(p => p.index == req.product_index);
			if (product == null)
			{
				res.error_code = (int)SERVER_ERROR.NOT_FIND_SYSTEMDATA;
			}
			else if (character_gem < product.price)
			{
				res.error_code = (int)SERVER_ERROR.SHORTAGE_GEM;
			}
			else
			{
				character_gem -= product.price;
				foreach (ShopItem item in product.items)
				{
					res.items.Add(AddItem(item.item_index, item.item_type, item.item_count));
				}
				res.character_gem = character_gem;
			}
			return res;
		}

		/// <summary>
		/// Drops the mails whose time has run out and answers copies of the rest with their time left.
		/// </summary>
		List<PostData> LiveMails()
		{
			int elapsed = Elapsed();
			mails.RemoveAll(m => m.remain_sec - elapsed <= 0);
			List<PostData> live = new List<PostData>();
			foreach (PostData mail in mails)
			{
				PostData copy = new PostData();
				copy.post_sn = mail.post_sn;
				copy.post_type = mail.post_type;
				copy.target_character_name = mail.target_character_name;
				copy.attach_type = mail.attach_type;
				copy.attach_item_index = mail.attach_item_index;
				copy.attach_item_type = mail.attach_item_type;
				copy.attach_item_count = mail.attach_item_count;
				copy.quest_index = mail.quest_index;
				copy.remain_sec = mail.remain_sec - elapsed;
				copy.day_count = mail.day_count;
				live.Add(copy);
			}
			return live;
		}

		InventoryData AddItem(int itemIndex, int itemType, int count)
		{
			long sn = 0;
			foreach (InventoryData held in items)
			{
				sn = Math.Max(sn, held.inven_sn);
			}
			InventoryData item = new InventoryData();
			item.inven_sn = sn + 1;
			item.item_index = itemIndex;
			item.item_type = itemType;
			item.item_count = count;
			item.get_item_count = count;
			items.Add(item);
			return item;
		}

		WorldBoss FindBoss(int bossIndex)
		{
			return world_bosses.Find(b => b.boss_index == bossIndex);
		}

		int FreeRemain(WorldBoss boss)
		{
			return Math.Max(0, boss.free_level_down_sec - (Elapsed() - boss.FreeSetAt));
		}
	}
}
