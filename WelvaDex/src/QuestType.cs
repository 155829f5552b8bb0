namespace WelvaDex
{
	public enum QuestType
	{
		/// <summary>
		/// None is set to -1, so Normal takes 0 and GuildRaid 12.
		/// </summary>
		None = -1,
		Normal,
		Episode,
		Prologue,
		TimeSpaceCrack,
		BloodMemory,
		WorldBoss,
		Plunder,
		Salvation,
		Storyquest,
		Dungeon,
		FriendlyMatch,
		Despair,
		GuildRaid
	}
}
