namespace WelvaDex
{
	/// <summary>
	/// None is 0 and later kinds count up from 1; add new kinds only at the end to keep existing
	/// values.
	/// </summary>
	public enum RewardType
	{
		None,
		Gold,
		Gem,
		Bone,
		Item,
		Event,
		Exp,
		Buff,
		Box,
		Eco,
		Package,
		LeagueRaise,
		LeagueRanker,
		Mileage
	}
}
