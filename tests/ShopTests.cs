/*
 * Tests the shop reward panel. Buying product 7001 costs 100 gems (600 to 500) and lists three
 * entries that appear one at a time. Clicks and buying again stay off until the reveal ends.
 * Closing clears the list. Product 7002 fails on a gem shortage.
 */
using System.Collections.Generic;
using Ire;
using UnityEngine;
using WelvaDex;
using Xunit;

namespace Ire.Tests
{
	public class ShopTests
	{
		static ShopReward Buy(TestCamp test, int product)
		{
			test.Camp.OpenSection("Shop");
			Shop shop = test.Camp.GetSection<Shop>("Shop");
			shop.Buy(product);
			// Buy waits for either the panel or a toast, so it serves both success and failure.
			// Each test asserts the outcome it expects.
			EngineHost.RunUntil(() => shop.reward.panel.IsVisible || test.Camp.Toasts.Count > 0);
			return shop.reward;
		}

		[Fact]
		public void APurchaseRevealsItsItemsOneByOneAndBuysAgain()
		{
			using (var test = new TestCamp())
			{
				ShopReward reward = Buy(test, 7001);
				IList<dfControl> entries = reward.item_list.Controls;
				Assert.Equal(500, Player.Instance.Gem);
				Assert.Equal("Hunter's Chest", reward.product_name.Text);
				Assert.Equal(3, entries.Count);
				Assert.All(entries, e => Assert.False(e.IsVisible));

				// At 0.3 s only the first entry is shown and still tweening. At 0.5 s the second
				// appears and the coverflow centres on index 1.
				EngineHost.Run(0.3f);
				Assert.True(entries[0].IsVisible);
				Assert.False(entries[1].IsVisible);
				Assert.Equal(dfTweenState.Playing, entries[0].GetComponent<dfTween>().State);
				Assert.NotNull(entries[0].transform.Find("Name/UI_PremiumItem_01"));
				// A stackable entry shows a count and hides Step. The sword entry does the
				// reverse, and its frame and name colour follow grade 2.
				Assert.Equal("x20", TestCamp.Child<dfLabel>(entries[0], "Count").Text);
				Assert.False(TestCamp.Child<dfLabel>(entries[0], "Step").IsVisible);

				EngineHost.Run(0.2f);
				Assert.True(entries[1].IsVisible);
				Assert.Equal(1, reward.coverflow.CenterIndex);
				dfLabel name = TestCamp.Child<dfLabel>(entries[1], "Name");
				Assert.Equal("Iron Sword", name.Text);
				Assert.Equal(Util.GetItemGradeColor(2), name.Color);
				Assert.False(TestCamp.Child<dfLabel>(entries[1], "Count").IsVisible);
				Assert.Equal("Step 1", TestCamp.Child<dfLabel>(entries[1], "Step").Text);
				Assert.Equal("Frame_Rarity2", TestCamp.Child<dfSprite>(entries[1], "IconBack").SpriteName);

				EngineHost.Run(0.4f);
				// At 0.9 s (0.3 + 0.2 + 0.4) the reveal is over, so clicking the third entry opens
				// item info for index 3001.
				entries[2].Click();
				Assert.Equal(3001, ((SDataItem)test.Camp.ItemInfo).Index);

				// Buying again charges another 100 gems (500 to 400) and rebuilds the same three
				// entries.
				reward.binding.GetComponent<dfButton>().Click();
				Assert.True(EngineHost.RunUntil(() => Player.Instance.Gem == 400));
				Assert.Equal(3, reward.item_list.Controls.Count);
			}
		}

		[Fact]
		public void InputStaysOffUntilTheRevealEndsAndCloseStopsIt()
		{
			using (var test = new TestCamp())
			{
				ShopReward reward = Buy(test, 7001);
				dfButton add_buy = reward.binding.GetComponent<dfButton>();
				// At 0.8 s the list still ignores clicks, and this early buy-again press is
				// dropped. A second later the gems are still 500.
				EngineHost.Run(0.8f);
				Assert.False(reward.item_list.IsInteractive);
				reward.item_list.Controls[0].Click();
				Assert.Null(test.Camp.ItemInfo);
				add_buy.Click();
				EngineHost.Run(0.1f);
				Assert.True(reward.item_list.IsInteractive);
				Assert.All(reward.item_list.Controls, e => Assert.True(e.IsInteractive));
				EngineHost.Run(1);
				Assert.Equal(500, Player.Instance.Gem);

				add_buy.Click();
				Assert.True(EngineHost.RunUntil(() => Player.Instance.Gem == 400));
				EngineHost.Run(0.3f);
				// Closing during the second reveal hides the panel and removes every entry.
				TestCamp.Child<dfButton>(reward.panel, "Close").Click();
				EngineHost.Run(1);
				Assert.False(reward.panel.IsVisible);
				Assert.Empty(reward.item_list.Controls);
			}
		}

		[Fact]
		public void AShortageOfGemsShowsTheToastAndNoPanel()
		{
			using (var test = new TestCamp())
			{
				ShopReward reward = Buy(test, 7002);
				EngineHost.Run(1);
				// The failed purchase leaves gems at 600 and never shows the panel.
				Assert.Equal(new List<string> { WebController.Description(SERVER_ERROR.SHORTAGE_GEM) }, test.Camp.Toasts);
				Assert.False(reward.panel.IsVisible);
				Assert.Equal(600, Player.Instance.Gem);
			}
		}
	}
}
