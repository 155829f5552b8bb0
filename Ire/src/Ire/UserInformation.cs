using WelvaDex;

namespace Ire
{
	/// <summary>
	/// Another player's character, as the player last looked it up.
	/// </summary>
	public class UserInformation
	{
		public static readonly UserInformation Instance = new UserInformation();

		public OtherCharacterData Character;
		public System.Action OnClose;

		public void Init(OtherCharacterData character, System.Action on_close)
		{
			Character = character;
			OnClose = on_close;
		}
	}
}
