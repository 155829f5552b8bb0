namespace WelvaDex
{
	/// <summary>
	/// Implicitly numbered from zero; inserting or reordering members changes the stored and
	/// transmitted values.
	/// </summary>
	public enum PremiumShopSubCategory
	{
		None,
		Default,
		LevelPackage,
		WeaponUpgradePack,
		ArmorUpgradePack,
		MonthlyGem,
		MonthlyStep,
		PartFree,
		MonthlyDungeon,
		MonthlyPremium,
		MonthlyGuild,
		DailyLimited,
		WeeklyLimited,
		MonthlyLimited
	}
}
