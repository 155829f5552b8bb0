using UnityEngine;
using WelvaDex;

namespace Ire
{
	/// <summary>
	/// The premium shop: a purchase goes to the server, and its answer shows the items in the
	/// reward panel.
	/// </summary>
	public class Shop : Section
	{
		public ShopReward reward;

		SDataPremiumShop product;

		public void Buy(int product_index)
		{
			product = SystemDataMgr.Instance.PremiumShopMgr.Find(product_index);
			WebController.Instance.PremiumShopBuyItem(product.Index, OnBuy);
		}

		public void AddBuyItem()
		{
			Buy(product.Index);
		}

		void OnBuy<T>(T data)
		{
			Res_PremiumShopBuyItem result = data as Res_PremiumShopBuyItem;
			Player.Instance.Gem = result.character_gem;
			reward.Set(product, result.items);
		}

		protected override void Clear()
		{
			reward.Clear();
			base.Clear();
		}
	}
}
