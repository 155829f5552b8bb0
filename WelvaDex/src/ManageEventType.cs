namespace WelvaDex
{
	/// <summary>
	/// The kind of the running time event; None is 0, so a zeroed field reads as no event.
	/// </summary>
	public enum ManageEventType
	{
		None,
		BonusExp,
		BonusGold,
		Boss,
		Gamble
	}

	/// <summary>
	/// The status of the running time event; Start is 1.
	/// </summary>
	public enum ManageEvent
	{
		Wait,
		Start,
		End
	}

	public enum CampTaskType
	{
		None,
		Refinery,
		WorldBoss
	}
}
