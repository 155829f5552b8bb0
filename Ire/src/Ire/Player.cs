using System.Collections.Generic;
using WelvaDex;

namespace Ire
{
	/// <summary>
	/// The player's own character, filled from the server's answers.
	/// </summary>
	public class Player
	{
		public static readonly Player Instance = new Player();

		public string Name;
		public int Level;
		public int Bone;
		public int Gem;
		public int Gold;
		// The running time event: a ManageEventType and its ManageEvent status.
		public int EventRunning;
		public int StatusRunningEvent;
		public List<MyQuestData> ClearedQuests = new List<MyQuestData>();
		public InvenMgr InvenMgr = new InvenMgr();
	}

	/// <summary>
	/// The inventory and its presets; preset -1 is the default set.
	/// </summary>
	public class InvenMgr
	{
		public int preset = -1;
		public int MaxCount;
		public List<InventoryData> Items = new List<InventoryData>();
		public List<ItemSetData> Presets = new List<ItemSetData>();

		public int PresetCount
		{
			get { return Presets.Count; }
		}

		public ItemSet ItemPreset
		{
			get { return preset >= 0 && preset < Presets.Count ? new ItemSet(Presets[preset]) : null; }
		}

		public bool IsMax
		{
			get { return Items.Count >= MaxCount; }
		}
	}

	public class ItemSet
	{
		ItemSetData data;

		public ItemSet(ItemSetData data)
		{
			this.data = data;
		}

		/// <summary>
		/// An unnamed set is called by its number, from 1.
		/// </summary>
		public string GetName()
		{
			if (string.IsNullOrEmpty(data.set_name))
				return string.Format(Util.LocalizedNameString("PRESET"), data.set_num + 1);
			return data.set_name;
		}
	}
}
