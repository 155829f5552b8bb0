namespace WelvaDex
{
	/// <summary>
	/// Values count from zero in declaration order, so new categories go only at the end.
	/// </summary>
	public enum PremiumShopCategory
	{
		None,
		Money,
		Forge,
		Mileage,
		StepByStep,
		Package,
		BlackMarket,
		FixedCharge
	}
}
