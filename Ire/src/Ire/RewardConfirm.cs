/*
 * Lists each rewarded item on its own line with its localized name and count, then shows the
 * panel. Close hides the panel and then calls the callback given to Init.
 */
using System.Collections.Generic;
using UnityEngine;
using WelvaDex;

namespace Ire
{
	/// <summary>
	/// Lists the items a reward gave, one line each, until it is closed.
	/// </summary>
	public class RewardConfirm : MonoBehaviour
	{
		public dfPanel panel;
		public dfLabel item_list;

		System.Action on_close;

		public void Init(List<InventoryData> items, System.Action on_close)
		{
			this.on_close = on_close;
			List<string> lines = new List<string>();
			foreach (InventoryData data in items)
			{
				SDataItem item = SystemDataMgr.Instance.ItemMgr.Find(data.item_index, false);
				// An item named Potion with get_item_count 3 reads "Potion x3".
				lines.Add(Util.AppendString(Util.LocalizedNameString(item.Localize), " x", data.get_item_count));
			}
			item_list.Text = string.Join("\n", lines);
			panel.IsVisible = true;
		}

		public void Close()
		{
			panel.IsVisible = false;
			if (on_close != null)
				on_close();
		}
	}
}
