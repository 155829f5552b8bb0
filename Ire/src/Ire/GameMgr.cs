namespace Ire
{
	/// <summary>
	/// What the camp hands to the game scene: the quest to play and the server's answer that
	/// started it.
	/// </summary>
	public static class GameMgr
	{
		public static SDataQuest QuestData;
		public static object response;
	}
}
