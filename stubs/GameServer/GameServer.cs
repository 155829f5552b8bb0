// Stand-in for the game's server: an HTTP loop that reads PurePacket requests and answers them from the Account.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WelvaDex;

namespace GameServerStandIn
{
	public class GameServer
	{
		readonly object gate = new object();
		HttpListener listener;

		/// <summary>
		/// The live state; every request reads and changes it under the server's lock.
		/// </summary>
		public Account Account;

		public GameServer(string seedPath)
		{
			Account = Account.Load(seedPath);
		}

		/// <summary>
		/// Serves on the prefix (such as http://127.0.0.1:7350/) in the background until Stop. The
		/// seed's times count down from here.
		/// </summary>
		public void Start(string prefix)
		{
			lock (gate)
			{
				Account.Started = DateTime.UtcNow;
			}
			listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			HttpListener running = listener;
			Task.Run(() => Loop(running));
		}

		public void Stop()
		{
			if (listener != null)
			{
				listener.Close();
				listener = null;
			}
		}

		public static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		async Task Loop(HttpListener running)
		{
			while (running.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await running.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				_ = Task.Run(() => Serve(context));
			}
		}

		void Serve(HttpListenerContext context)
		{
			try
			{
				string body;
				using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				{
					body = reader.ReadToEnd();
				}
				string answer = Answer(body);
				if (answer == null)
				{
					context.Response.StatusCode = 400;
				}
				else
				{
					byte[] bytes = Encoding.UTF8.GetBytes(answer);
					context.Response.StatusCode = 200;
					context.Response.ContentType = "text/plain; charset=utf-8";
					context.Response.ContentLength64 = bytes.Length;
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				}
				context.Response.Close();
			}
			catch (Exception)
			{
				try
				{
					context.Response.StatusCode = 500;
					context.Response.Close();
				}
				catch (Exception)
				{
					context.Response.Abort();
				}
			}
		}

		/// <summary>
		/// The serialized answer to a serialized request, or null for a body that does not decrypt
		/// or read, or a pid this server does not handle.
		/// </summary>
		string Answer(string body)
		{
			PurePacket packet;
			try
			{
				packet = PurePacket.Deserialize(body);
			}
			catch (Exception)
			{
				return null;
			}
			if (packet == null)
			{
				return null;
			}
			lock (gate)
			{
				try
				{
					switch ((PACKET_ID)packet.pid)
					{
						case PACKET_ID.Req_GetMyCharacterData:
							Read<Req_GetMyCharacterData>(packet);
							return PurePacket.Create(Account.GetMyCharacterData()).Serialize();
						case PACKET_ID.Req_GetInventoryData:
							Read<Req_GetInventoryData>(packet);
							return PurePacket.Create(Account.GetInventoryData()).Serialize();
						case PACKET_ID.Req_GetMyQuestList:
							Read<Req_GetMyQuestList>(packet);
							return PurePacket.Create(Account.GetMyQuestList()).Serialize();
						case PACKET_ID.Req_TimeEventCheck:
							Read<Req_TimeEventCheck>(packet);
							return PurePacket.Create(Account.TimeEventCheck()).Serialize();
						case PACKET_ID.Req_Campzone:
							Read<Req_Campzone>(packet);
							return PurePacket.Create(Account.Campzone()).Serialize();
						case PACKET_ID.Req_PostList:
							Read<Req_PostList>(packet);
							return PurePacket.Create(Account.PostList()).Serialize();
						case PACKET_ID.Req_PostAttachReceive:
							return PurePacket.Create(Account.PostAttachReceive(Read<Req_PostAttachReceive>(packet))).Serialize();
						case PACKET_ID.Req_CreateQuest:
							return PurePacket.Create(Account.CreateQuest(Read<Req_CreateQuest>(packet))).Serialize();
						case PACKET_ID.Req_GetWorldboss:
							return PurePacket.Create(Account.GetWorldboss(Read<Req_GetWorldboss>(packet))).Serialize();
						case PACKET_ID.Req_WorldbossLevelDown:
							return PurePacket.Create(Account.WorldbossLevelDown(Read<Req_WorldbossLevelDown>(packet))).Serialize();
						case PACKET_ID.Req_CreateWorldboss:
							return PurePacket.Create(Account.CreateWorldboss(Read<Req_CreateWorldboss>(packet))).Serialize();
						case PACKET_ID.Req_PremiumShopBuyItem:
							return PurePacket.Create(Account.PremiumShopBuyItem(Read<Req_PremiumShopBuyItem>(packet))).Serialize();
						default:
							return null;
					}
				}
				catch (InvalidDataException)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// The request inside the envelope; InvalidDataException when it does not read.
		/// </summary>
		static T Read<T>(PurePacket packet) where T : class
		{
			T req = null;
			try
			{
				req = packet.GetPacket<T>();
			}
			catch (Exception)
			{
			}
			if (req == null)
			{
				throw new InvalidDataException("The request does not read as " + typeof(T).Name + ".");
			}
			return req;
		}
	}
}
