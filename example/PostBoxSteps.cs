/*
 * Each step waits through EngineHost until the section shows its result, then prints. Print lists
 * the section, any UI_ children of the camp beyond the count already reported, and the mail alert;
 * particles_seen carries that count from one print to the next.
 */
using System;
using Ire;
using UnityEngine;
using WelvaDex;

namespace Example
{
	/// <summary>
	/// The mailbox: open it, claim the Item mail, then the Gem mail, then all the rest.
	/// </summary>
	public static class PostBoxSteps
	{
		static int particles_seen;

		public static void Run(CampMgr camp)
		{
			camp.OpenSection("PostBox");
			PostBox box = camp.GetSection<PostBox>("PostBox");
			EngineHost.RunUntil(() => box.post_list.Controls.Count > 0);
			EngineHost.Run(0.5f);
			Print(camp, box, "Mailbox");

			Claim(box, 4);
			EngineHost.RunUntil(() => box.reward_confirm.panel.IsVisible);
			Print(camp, box, "Mailbox: the Item mail (post 4) claimed");

			Screen.Tap(box.reward_confirm.panel, "Close");
			Claim(box, 2);
			EngineHost.RunUntil(() => box.post_list.Controls.Count == 4);
			Print(camp, box, "Mailbox: the Gem mail (post 2) claimed");

			box.all_receive.Click();
			EngineHost.RunUntil(() => box.post_list.Controls.Count == 0);
			Print(camp, box, "Mailbox: all claimed");
			camp.CloseSection();
		}

		static void Claim(PostBox box, long post_sn)
		{
			foreach (dfControl row in box.post_list.Controls)
			{
				// Each row must have a Receive child whose ButtonDataBinding holds a PostData, or
				// this throws. The first match is clicked, and a post_sn with no row clicks
				// nothing.
				dfControl receive = row.transform.Find("Receive").GetComponent<dfControl>();
				if (((PostData)receive.GetComponent<ButtonDataBinding>().data).post_sn == post_sn)
				{
					receive.Click();
					return;
				}
			}
		}

		static void Print(CampMgr camp, PostBox box, string title)
		{
			Screen.Title(title);
			Screen.Show(box);
			int particles = 0;
			for (int i = 0; i < camp.transform.childCount; ++i)
			{
				string name = camp.transform.GetChild(i).name;
				// Counts UI_ children in child order and prints only those past the earlier count:
				// with 2 seen before and 3 now, only the third is printed.
				if (name.StartsWith("UI_") && ++particles > particles_seen)
					Console.WriteLine("  particle played: " + name);
			}
			particles_seen = particles;
			Console.WriteLine("  mail alert: {0}", camp.PostAlert ? "on" : "off");
		}
	}
}
