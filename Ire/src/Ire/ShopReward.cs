/*
 * Shows the rewards of a premium shop purchase as a row of item cards that are revealed one by
 * one. Set rebuilds the list from the purchased inventory entries, fills each card's child
 * controls by name and then starts the ViewReward coroutine. ViewReward shows the cards at fixed
 * intervals and keeps input and the event binding off until the last card is shown. Clear and
 * Close stop any reveal in progress and empty the list.
 */
using WelvaDex;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Ire
{
	public class ShopReward : MonoBehaviour
	{
		public dfPanel panel;
		public dfLabel product_name;
		public dfPanel item_list;
		public Coverflow coverflow;
		public dfEventBinding binding;

		/// <summary>
		/// Each entry's item_index is looked up and the result is used with no null check, so every
		/// index must exist in the item table.
		/// </summary>
		public void Set(SDataPremiumShop premium, List<InventoryData> items)
		{
			// A visible panel still holds the previous reward's cards, so they are removed first
			// and a second Set does not append to them.
			if (panel.IsVisible)
			{
				Util.AllRemoveChildControl(this.item_list);
			}

			// The binding stays unbound for the whole reveal and is bound again only at the end of
			// ViewReward.
			this.binding.Unbind();
			
			GameObject item_prefab = ResourcesMgr.LoadResource("UI/Camp/PremiumRewardItem") as GameObject;
			
			this.panel.IsVisible = true;
			product_name.Text = Util.LocalizedNameString(premium.Index.ToString());
			int count = items.Count;
			for (int i = 0; i < count; i++)
			{
				var data = items[i];
				SDataItem item = SystemDataMgr.Instance.ItemMgr.Find(data.item_index, false);
				Color32 color = Util.GetItemGradeColor(item.Grade);

				var control = item_list.AddPrefab(item_prefab);
				// Cards start hidden and silent, and ViewReward makes them visible one at a time.
				control.AllowSignalEvents = false;
				control.IsVisible = false;

				int child_count = control.Controls.Count;
				for (int j = 0; j < child_count; j++)
				{
					dfControl ctrl = control.Controls[j];
					switch (ctrl.name)
					{
						case "Name":
							var name = ctrl as dfLabel;
							name.Text = Util.LocalizedNameString(item.Localize);
							name.Color = color;
							break;

						case "Count":
							// The quantity is shown only for stackable items (MaxCount above 1);
							// single items hide the label.
							if (item.MaxCount > 1)
							{
								var count_label = ctrl as dfLabel;
								count_label.Text = string.Format(Util.LocalizedContentsString("COUNT"), data.get_item_count);
							}
							else
							{
								ctrl.IsVisible = false;
							}

							break;

						case "Icon":
							var icon = ctrl as dfSprite;
							icon.SpriteName = item.IconName;
							break;

						case "IconBack":
							var back = ctrl as dfSprite;
							back.SpriteName = Util.GetItemRarityFrame(item.Rarity);
							break;

						case "Grade":
							var grade = ctrl as dfLabel;
							grade.Text = Util.GetItemGradeString(item.Grade, 0);
							grade.Color = color;
							break;

						case "Step":
						{
							if (item.Category == ItemCategory.BOOK ||
								item.Category == ItemCategory.EQUIP)
							{
								ctrl.IsVisible = true;
								var step = ctrl as dfLabel;
								step.Text = Util.GetItemGradeStep(item.Step);
							}
							else
							{
								ctrl.IsVisible = false;
							}
						}
							break;
					}
				}
				
				var button = control.GetComponent<ButtonDataBinding>();
				// The click passes the SDataItem, not the InventoryData entry, on to SelectItem.
				button.click_binding = this.SelectItem<object>;
				button.data = item;
			}
			item_prefab = null;

			coverflow.Reset();
			StartReward();
		}

		void StartReward()
		{
			StartCoroutine(ViewReward());
		}
		
		/// <summary>
		/// Timing is 0.3 s, then 0.2 s per card; five cards take about 0.3 + 5 × 0.2 = 1.3 s. Each
		/// card needs at least one child, because the particle is attached to Controls[0].
		/// </summary>
		IEnumerator ViewReward()
		{
			this.item_list.IsInteractive = false;
			this.item_list.AllowSignalEvents = false;
			yield return new WaitForSeconds(0.3f);
			int count = item_list.Controls.Count;
			for (int i = 0; i < count; i++)
			{
				dfControl control = item_list.Controls[i];
				control.IsInteractive = false;
				control.AllowSignalEvents = false;
				
				control.IsVisible = true;
				coverflow.ForceRecenter(i);
				control.SendMessage("Play");
				Util.PlayParticle("Particle/UI/UI_PremiumItem_01", control.Controls[0].transform);
				yield return new WaitForSeconds(0.2f);
			}
			// Cards become interactive only after all of them are shown, and then the panel and
			// binding are restored.
			for (int i = 0; i < count; i++)
			{
				dfControl control = item_list.Controls[i];
				control.IsInteractive = true;
			}
			dfGUIManager.RefreshAll(true);
			this.item_list.IsInteractive = true;
			this.item_list.AllowSignalEvents = true;
			binding.Bind();
		}
		
		void SelectItem<T>(T data)
		{
			CampMgr.Instance.ItemInformation(data);
		}

		public void Close()
		{
			Clear();
		}

		public void AddBuy()
		{
			// This relies on the current camp section being a Shop, because the `as` cast yields
			// null otherwise.
			Shop shop = CampMgr.Instance.CurSection as Shop;
			shop.AddBuyItem();
		}

		public void Clear()
		{
			// Coroutines stop first, so an unfinished reveal does not keep indexing item_list
			// after it is emptied.
			StopAllCoroutines();
			panel.IsVisible = false;
			Util.AllRemoveChildControl(item_list);
		}
	}
}
