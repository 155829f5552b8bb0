/*
 * Turns each typed request into a PurePacket string, posts it over one shared HttpClient and hands
 * the decoded typed answer to the caller's callback. Each public method only builds its Req object
 * and names the matching Res type for Send. Send starts a coroutine on the singleton, and the
 * coroutine checks the HTTP task once a frame until it completes. ServerUrl is read from Settings
 * when the class is first used, and error codes become toasts through CampMgr.
 */
using System.Collections;
using System.ComponentModel;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using WelvaDex;

namespace Ire
{
	/// <summary>
	/// Sends each request to the game server as an encrypted PurePacket by HTTP POST. An answer
	/// with an error code is shown to the player by its Description, and its callback is not called.
	/// An answer is read on a later frame, never inside the call that sent it.
	/// </summary>
	public class WebController : MonoBehaviour
	{
		static WebController instance;
		static readonly HttpClient client = new HttpClient();

		/// <summary>
		/// The server's address, from the "server_url" line of the Settings text asset.
		/// </summary>
		public static string ServerUrl = ReadSetting("server_url");

		public static WebController Instance
		{
			get
			{
				// A destroyed Unity object compares equal to null, so a new controller is made on
				// first access or once the old one is gone.
				if (instance == null)
					instance = new GameObject("WebController").AddComponent<WebController>();
				return instance;
			}
		}

		static string ReadSetting(string key)
		{
			TextAsset settings = Resources.Load("Settings") as TextAsset;
			foreach (string line in settings.text.Split('\n'))
			{
				// Only the first '=' splits, so later ones stay in the value: "a = b=c" gives
				// "b=c". Trim also drops the '\r' of Windows line ends.
				string[] pair = line.Split('=', 2);
				if (pair[0].Trim() == key)
					return pair[1].Trim();
			}
			return null;
		}

		public void GetMyCharacterData(System.Action<object> callback)
		{
			Send<Req_GetMyCharacterData, Res_GetMyCharacterData>(new Req_GetMyCharacterData { device_type = 2 }, callback);
		}

		public void GetInventoryData(System.Action<object> callback)
		{
			Send<Req_GetInventoryData, Res_GetInventoryData>(new Req_GetInventoryData(), callback);
		}

		public void GetMyQuestList(System.Action<object> callback)
		{
			Send<Req_GetMyQuestList, Res_GetMyQuestList>(new Req_GetMyQuestList(), callback);
		}

		public void TimeEventCheck(System.Action<object> callback)
		{
			Send<Req_TimeEventCheck, Res_TimeEventCheck>(new Req_TimeEventCheck(), callback);
		}

		public void Campzone(System.Action<object> callback)
		{
			Send<Req_Campzone, Res_Campzone>(new Req_Campzone(), callback);
		}

		public void GetPostList(System.Action<object> callback)
		{
			Send<Req_PostList, Res_PostList>(new Req_PostList(), callback);
		}

		/// <summary>
		/// post_sn 0 claims every mail.
		/// </summary>
		public void ReceivePost(bool all, PostData post, System.Action<object> callback)
		{
			// With all set, post is never read, so it may be null.
			Send<Req_PostAttachReceive, Res_PostAttachReceive>(new Req_PostAttachReceive { post_sn = all ? 0L : post.post_sn }, callback);
		}

		public void CreateQuest(int quest_index, byte quest_level, System.Action<object> callback)
		{
			Send<Req_CreateQuest, Res_CreateQuest>(new Req_CreateQuest { quest_index = quest_index, quest_level = quest_level }, callback);
		}

		public void GetWorldBoss(int boss_index, System.Action<object> callback)
		{
			Send<Req_GetWorldboss, Res_GetWorldboss>(new Req_GetWorldboss { boss_index = boss_index }, callback);
		}

		public void CreateWorldboss(int boss_index, byte boss_grade, System.Action<object> callback)
		{
			Send<Req_CreateWorldboss, Res_CreateWorldboss>(new Req_CreateWorldboss { boss_index = boss_index, boss_grade = boss_grade }, callback);
		}

		public void WorldBossLevelDown(int boss_index, System.Action<object> callback)
		{
			Send<Req_WorldbossLevelDown, Res_WorldbossLevelDown>(new Req_WorldbossLevelDown { boss_index = boss_index }, callback);
		}

		public void PremiumShopBuyItem(int product_index, System.Action<object> callback)
		{
			Send<Req_PremiumShopBuyItem, Res_PremiumShopBuyItem>(new Req_PremiumShopBuyItem { product_index = product_index }, callback);
		}

		void Send<TReq, TRes>(TReq request, System.Action<object> callback) where TReq : new()
		{
			// Send does not wait for earlier requests, so answers may come back in any order.
			StartCoroutine(Post<TRes>(PurePacket.Create(request).Serialize(), callback));
		}

		IEnumerator Post<TRes>(string body, System.Action<object> callback)
		{
			Task<string> answer = Answer(body);
			// The loop yields before its first check, so the callback never runs in the frame that
			// sent the request.
			do
				yield return null;
			while (!answer.IsCompleted);

			// A failed post still completes the task; reading Result then throws, and no callback
			// runs.
			TRes response = PurePacket.Deserialize(answer.Result).GetPacket<TRes>();
			// TRes has no constraint, so error_code is read by reflection. Every answer type needs
			// a public error_code field whose value unboxes to int.
			SERVER_ERROR error = (SERVER_ERROR)(int)typeof(TRes).GetField("error_code").GetValue(response);
			if (error != SERVER_ERROR.OK)
			{
				// The callback is dropped here, so a chain of requests such as CampMgr's startup
				// stops.
				CampMgr.Instance.AddToast(Description(error));
				yield break;
			}
			callback(response);
		}

		static async Task<string> Answer(string body)
		{
			// The body is read whatever the HTTP status.
			HttpResponseMessage message = await client.PostAsync(ServerUrl, new StringContent(body));
			return await message.Content.ReadAsStringAsync();
		}

		/// <summary>
		/// The code's Description text, or its name where it has none.
		/// </summary>
		public static string Description(SERVER_ERROR error)
		{
			// A number with no name in the enum gives its digits from ToString. GetField then
			// finds nothing, so those digits are returned.
			FieldInfo field = typeof(SERVER_ERROR).GetField(error.ToString());
			DescriptionAttribute description = field == null ? null : field.GetCustomAttribute<DescriptionAttribute>();
			return description == null ? error.ToString() : description.Description;
		}
	}
}
