/*
 * Each step buys or clicks, then waits through EngineHost for a visible effect: a shown reward
 * panel, a changed gem count or a new toast. It then prints the reward entries and the shop
 * screen.
 */
using System;
using Ire;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The premium shop: a purchase, its reveal, selecting an item, buying again and a purchase short of gems.
	/// </summary>
	public static class ShopSteps
	{
		public static void Run(CampMgr camp)
		{
			camp.OpenSection("Shop");
			Shop shop = camp.GetSection<Shop>("Shop");
			ShopReward reward = shop.reward;
			EngineHost.Run(0.5f);

			shop.Buy(7001);
			EngineHost.RunUntil(() => reward.panel.IsVisible);
			Screen.Title("Shop: 7001 bought, right after the answer");
			Entries(reward);
			Screen.Show(shop);

			EngineHost.Run(1);
			Screen.Title("Shop: after the reveal");
			Entries(reward);
			Screen.Show(shop);

			// Needs at least two reward entries, since it clicks the one at index 1.
			reward.item_list.Controls[1].Click();
			Screen.Title("Shop: second entry selected");
			Console.WriteLine("Item information: {0}", Util.LocalizedNameString(((SDataItem)camp.ItemInfo).Localize));

			// Read before the second buy, so the wait ends once the answer changes the gem count.
			int gem = Player.Instance.Gem;
			reward.binding.GetComponent<dfButton>().Click();
			EngineHost.RunUntil(() => Player.Instance.Gem != gem);
			EngineHost.Run(1);
			Screen.Title("Shop: AddBuy");
			Entries(reward);
			Screen.Show(shop);

			Screen.Tap(reward.panel, "Close");
			shop.Buy(7002);
			// Counted after Buy is called; the wait ends at the first toast added after that
			// count.
			int toasts = camp.Toasts.Count;
			EngineHost.RunUntil(() => camp.Toasts.Count > toasts);
			Screen.Title("Shop: closed, then 7002 bought, short of gems");
			Entries(reward);
			Screen.Show(shop);
			camp.CloseSection();
		}

		static void Entries(ShopReward reward)
		{
			int shown = 0;
			foreach (dfControl entry in reward.item_list.Controls)
				shown += entry.IsVisible ? 1 : 0;
			Console.WriteLine("Entries: {0}, shown {1}; gems {2}; input {3}", reward.item_list.Controls.Count, shown, Player.Instance.Gem, reward.item_list.IsInteractive ? "on" : "off");
		}
	}
}
