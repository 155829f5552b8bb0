/*
 * Starts a camp against the seeded test server and checks the account, quest state, event and task
 * markers it loads. Then checks that an error answer to a mail claim becomes a toast without
 * calling the success callback.
 */
using Ire;
using WelvaDex;
using Xunit;
using UnityEngine;

namespace Ire.Tests
{
	public class CampTests
	{
		[Fact]
		public void TheCampStartsWithTheServersAccount()
		{
			using (var test = new TestCamp())
			{
				Assert.Equal(12, Player.Instance.Level);
				Assert.Equal(40, Player.Instance.Bone);
				Assert.Equal(3, Player.Instance.InvenMgr.Items.Count);
				Assert.True(Util.IsClearedQuest(20002, 1));
				Assert.False(test.Camp.IsTutorial);
				Assert.Equal((int)ManageEventType.Boss, Player.Instance.EventRunning);
				Assert.NotNull(Object.FindObjectOfType<WorldBossTaskViewer>());
				Assert.NotNull(Object.FindObjectOfType<RefineryTaskViewer>());
			}
		}

		[Fact]
		public void AnErrorAnswerShowsItsDescriptionAndCallsNoCallback()
		{
			using (var test = new TestCamp())
			{
				bool called = false;
				WebController.Instance.ReceivePost(false, new PostData { post_sn = 999 }, data => called = true);

				Assert.True(EngineHost.RunUntil(() => test.Camp.Toasts.Count > 0));
				// Running one more second after the first toast gives a wrongly called callback
				// time to flip called before the asserts.
				EngineHost.Run(1);
				Assert.Equal(WebController.Description(SERVER_ERROR.NOT_EXIST_REQUEST), test.Camp.Toasts[0]);
				Assert.Equal("존재하지 않는 요청.", test.Camp.Toasts[0]);
				Assert.False(called);
			}
		}
	}
}
