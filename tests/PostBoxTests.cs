/*
 * Drives the mailbox section through the server's six mails. Claiming one row removes it and shows
 * a reward toast. Claiming all empties the list, fills the confirmation text, and turns off the
 * button and alert. The second test checks that an answer reaching a closed section is ignored,
 * and that claiming a mail that is already gone shows the server error.
 */
using System.Linq;
using Ire;
using UnityEngine;
using WelvaDex;
using Xunit;

namespace Ire.Tests
{
	public class PostBoxTests
	{
		static string Text(Component row, string name)
		{
			return TestCamp.Child<dfLabel>(row, name).Text;
		}

		/// <summary>
		/// Open returns only once the list holds six controls, so later counts start from a full
		/// list. A false RunUntil fails the test.
		/// </summary>
		static PostBox Open(TestCamp test)
		{
			test.Camp.OpenSection("PostBox");
			PostBox box = test.Camp.GetSection<PostBox>("PostBox");
			Assert.True(EngineHost.RunUntil(() => box.post_list.Controls.Count == 6));
			return box;
		}

		[Fact]
		public void TheMailboxListsTheMailsAndClaimsOneThenAll()
		{
			using (var test = new TestCamp())
			{
				PostBox box = Open(test);
				var rows = box.post_list.Controls;
				// Rows keep their prefab names: four PostList rows come first, then PostByCorrupt
				// and PostByCustom.
				Assert.Equal(new[] { "PostList", "PostList", "PostList", "PostList", "PostByCorrupt", "PostByCustom" }, rows.Select(r => r.name));
				Assert.Equal("Resource expedition, day 2", Text(rows[0], "Name"));
				Assert.Equal("Gold", Text(rows[0], "ItemName"));
				Assert.Equal("x1,500", Text(rows[0], "Count"));
				Assert.Equal("Icon_Gold", TestCamp.Child<dfSprite>(rows[0], "Icon").SpriteName);
				Assert.Equal("Deleted in SOON", Text(rows[2], "Time"));
				Assert.Equal("Knight Armor", Text(rows[3], "ItemName"));
				Assert.Equal(Util.GetItemGradeColor(3), TestCamp.Child<dfLabel>(rows[3], "ItemName").Color);
				Assert.Equal("The corrupt Morgan was hunted", Text(rows[4], "Name"));
				Assert.Equal("Welcome back, hunter", Text(rows[5], "Name"));
				Assert.True(box.all_receive.IsEnabled);

				TestCamp.Child<dfButton>(rows[0], "Receive").Click();
				Assert.True(EngineHost.RunUntil(() => box.post_list.Controls.Count == 5));
				Assert.NotNull(test.Camp.transform.Find("UI_Gold_01"));
				Assert.Equal(new[] { "Reward received" }, test.Camp.Toasts);

				box.all_receive.Click();
				Assert.True(EngineHost.RunUntil(() => box.post_list.Controls.Count == 0));
				// Only items that are not gold are listed, one per line. Assert.Single shows the
				// bulk claim added no toast beyond the first claim's.
				Assert.Equal("Knight Armor x1\nBone Dust x5", box.reward_confirm.item_list.Text);
				Assert.True(box.reward_confirm.panel.IsVisible);
				Assert.False(box.all_receive.IsEnabled);
				Assert.False(test.Camp.PostAlert);
				Assert.Single(test.Camp.Toasts);
			}
		}

		[Fact]
		public void ALateAnswerIsDroppedAndAGoneMailShowsTheError()
		{
			using (var test = new TestCamp())
			{
				test.Camp.OpenSection("PostBox");
				// The test sends its own list request and waits for the answer plus one frame. The
				// closed section must ignore it, keeping no rows and claim-all off.
				test.Camp.CloseSection();
				PostBox box = test.Camp.GetSection<PostBox>("PostBox");
				bool answered = false;
				WebController.Instance.GetPostList(data => answered = true);
				Assert.True(EngineHost.RunUntil(() => answered));
				EngineHost.Run(1);
				Assert.Empty(box.post_list.Controls);
				Assert.False(box.all_receive.IsEnabled);

				box = Open(test);
				bool claimed = false;
				// Claiming mail 1 directly leaves its row in place. Clicking that row's Receive
				// then gets NOT_EXIST_REQUEST back, shown as a toast with all six rows kept.
				WebController.Instance.ReceivePost(false, new PostData { post_sn = 1 }, data => claimed = true);
				Assert.True(EngineHost.RunUntil(() => claimed));
				TestCamp.Child<dfButton>(box.post_list.Controls[0], "Receive").Click();
				Assert.True(EngineHost.RunUntil(() => test.Camp.Toasts.Count > 0));
				Assert.Equal(WebController.Description(SERVER_ERROR.NOT_EXIST_REQUEST), test.Camp.Toasts[0]);
				Assert.Equal(6, box.post_list.Controls.Count);

				// Claim-all still empties the list, adding no toast and no gold effect.
				box.all_receive.Click();
				Assert.True(EngineHost.RunUntil(() => box.post_list.Controls.Count == 0));
				Assert.Single(test.Camp.Toasts);
				Assert.Null(test.Camp.transform.Find("UI_Gold_01"));
			}
		}
	}
}
