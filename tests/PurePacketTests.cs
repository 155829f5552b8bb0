/*
 * Checks the packet wrapper. Create sets the pid from the request type and writes its fields as
 * JSON. The serialized form hides the pid and reads back. GetPacket rebuilds nested objects, lists
 * and dates.
 */
using System;
using System.Collections.Generic;
using WelvaDex;
using Xunit;

namespace Ire.Tests
{
	public class PurePacketTests
	{
		public class Unmarked
		{
		}

		[Fact]
		public void CreateTakesThePidFromTheClassNameAndWritesTheFields()
		{
			PurePacket packet = PurePacket.Create(new Req_Login { sns_user_name = "guest", sns_type = 1 });

			Assert.Equal(80001, packet.pid);
			Assert.Contains("\"sns_user_name\":\"guest\"", packet.packet);
			Assert.Contains("\"sns_type\":1", packet.packet);
			// The two refusals have different exception types: a plain Exception for a class with
			// no packet mapping, and ArgumentException for FriendsData.
			Assert.Throws<Exception>(() => PurePacket.Create(new Unmarked()));
			Assert.Throws<ArgumentException>(() => PurePacket.Create(new FriendsData()));
		}

		[Fact]
		public void TheWireFormIsEncryptedAndReadsBack()
		{
			PurePacket packet = PurePacket.Create(new Req_PostAttachReceive { post_sn = 42 });

			string wire = packet.Serialize();
			PurePacket read = PurePacket.Deserialize(wire);

			// The pid must not appear in clear text on the wire. A plain JSON packet with no
			// encryption is refused by Deserialize.
			Assert.DoesNotContain("pid", wire);
			Assert.Equal(packet.pid, read.pid);
			Assert.Equal(packet.packet, read.packet);
			Assert.ThrowsAny<Exception>(() => PurePacket.Deserialize("{\"pid\":80001,\"packet\":\"{}\"}"));
		}

		[Fact]
		public void GetPacketGivesBackListsDatesAndNestedObjects()
		{
			var request = new Req_ItemTranscendence();
			request.item_main.inven_sn = 7;
			request.item_material.Add(new ItemData_Transcendence { item_index = 3, item_count = 2 });
			var response = new Res_GetOtherCharacterData();
			response.character_data.last_login_date = new DateTime(2026, 12, 1, 8, 30, 0);
			response.character_data.wear_item.Add(new InventoryData { item_index = 11 });

			// The request goes through the full Serialize and Deserialize round trip, while the
			// response is read straight from Create. This covers GetPacket both ways.
			var readRequest = PurePacket.Deserialize(PurePacket.Create(request).Serialize()).GetPacket<Req_ItemTranscendence>();
			var readResponse = PurePacket.Create(response).GetPacket<Res_GetOtherCharacterData>();

			Assert.Equal(7, readRequest.item_main.inven_sn);
			Assert.Equal(2, readRequest.item_material[0].item_count);
			Assert.Equal(new DateTime(2026, 12, 1, 8, 30, 0), readResponse.character_data.last_login_date);
			Assert.Equal(11, readResponse.character_data.wear_item[0].item_index);
			Assert.Throws<Exception>(() => PurePacket.Create(request).GetPacket<Unmarked>());
		}
	}
}
