/*
 * Names the kinds of post that can be sent, as int values grouped into numbered blocks with
 * unassigned gaps between them.
 */
namespace WelvaDex
{
	public enum PostSendType
	{
		None,
		Attend,
		Companion,
		Corrupt,
		RankReward,
		Revenge,
		TimeCrackOpenReward,
		TimeCrackRankReward,
		BloodMemoryRankReward,
		MonthlyGemReward,
		Plunder,
		PlunderAll,
		PlunderHalf,
		CrackSummonerReward,
		LetheAttend,
		MonthlyDungeonReward,
		MonthlyPremiumReward,
		/// <summary>
		/// Starts a block at 100, so NewUserReward2 and NewUserReward3 take 101 and 102; no member
		/// here has a value from 17 to 99.
		/// </summary>
		NewUserReward1 = 100,
		NewUserReward2,
		NewUserReward3,
		LeagueRanker = 110,
		SilverLeagueRaise,
		GoldLeagueRaise,
		PlatinumLeagueRaise,
		UltimateLeagueRaise,
		WorldbossLevelup = 150,
		WeaponUpgradePackage,
		ArmorUpgradePackage,
		DespairReward = 170,
		Coupon = 190,
		CouponTypeA,
		CouponTypeB,
		CouponTypeC,
		CouponTypeD,
		CouponTypeE,
		/// <summary>
		/// Restore takes 200, and each later member counts up by one, ending with GuildAmberReward
		/// at 212.
		/// </summary>
		Restore = 200,
		Error,
		Check,
		Event,
		Gift,
		TimeGift,
		ForOldPlayer,
		Guild,
		GuildLevelUpReward,
		GuildGoldReward,
		GuildBoneReward,
		GuildGemReward,
		GuildAmberReward,
		PayBackGem = 300,
		Custom = 800
	}
}
