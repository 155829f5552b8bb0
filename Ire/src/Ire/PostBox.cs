/*
 * Shows the player's mailbox in the camp. Init loads the row prefabs, asks the web controller for
 * the post list and fades the section in, and the reply is built into one row per post by SetList.
 * Each row's child controls are filled by name from its PostData, and its Receive button is bound
 * to ReceivePost with that post. Claiming one or all posts goes back to the server, and
 * OnReceivePost rebuilds the list from the reply, plays reward feedback and may open the reward
 * confirm. The post field carries the claimed post from the request to its reply.
 */
using System;
using System.Collections.Generic;
using WelvaDex;

using UnityEngine;


namespace Ire
{
	public class PostBox : Section
	{
		/// <summary>
		/// Holds one row per post; it is emptied before every rebuild and in Clear.
		/// </summary>
		public dfScrollPanel post_list;
		/// <summary>
		/// Enabled only while the latest list has at least one post.
		/// </summary>
		public dfButton all_receive;

		/// <summary>
		/// Post being claimed, set by ReceivePost and read by OnReceivePost; null for a claim-all
		/// request.
		/// </summary>
		WelvaDex.PostData post;
		public RewardConfirm reward_confirm;

		SDataQuest cur_quest;

		/// <summary>
		/// Row prefabs chosen per post in SetList: CORRUPT and CUSTOM have their own, every other
		/// type uses post_prefab.
		/// </summary>
		GameObject post_prefab;
		GameObject corrupt_prefab;
		GameObject custom_prefab;

		/// <summary>
		/// Mirrors whether the last list had posts; ReceivePostAll sends nothing while it is false.
		/// </summary>
		bool have_post;

		protected override void Init ()
		{
			post_prefab = ResourcesMgr.LoadResource("UI/Camp/PostList") as GameObject;
			corrupt_prefab = ResourcesMgr.LoadResource("UI/Camp/PostByCorrupt") as GameObject;
			custom_prefab = ResourcesMgr.LoadResource("UI/Camp/PostByCustom") as GameObject;

			// The request is made before the fade starts, so the reply can arrive during or after
			// it; the claim-all button stays off until SetList sees posts.
			WebController.Instance.GetPostList(OnGetPostList);
			all_receive.IsEnabled = false;

			CampMgr.Instance.FadeIn(OnEndFadeIn);
		}

		void OnGetPostList<T>(T data)
		{
			// Drops a reply that arrives after the player has left this section.
			if(CampMgr.Instance.CurSection == this)
			{
				WelvaDex.Res_PostList result = data as WelvaDex.Res_PostList;
				SetList(result.post_list);
			}
		}

		void SetList(List<WelvaDex.PostData> posts)
		{
			// Old rows are removed first, so each call replaces the whole list instead of
			// appending to it.
			Util.AllRemoveChildControl(post_list);

			if(posts.Count > 0)
			{
				have_post = true;
				all_receive.IsEnabled = true;

				int cnt = posts.Count;
				for(int i = 0; i < cnt; ++i)
				{
					WelvaDex.PostData post = posts[i];

					UnityEngine.GameObject prefab = null;

					switch((PostSendType)post.post_type)
					{
					case PostSendType.CORRUPT:
						prefab = corrupt_prefab;
						break;
					case PostSendType.CUSTOM:
						prefab = custom_prefab;
						break;
					default:
						prefab = post_prefab;
						break;
					}

					var object_post = post_list.AddPrefab(prefab);
					object_post.AllowSignalEvents = false;
                    
					int control_count = object_post.Controls.Count;
					for(int index = 0; index < control_count; ++index)
					{
						var control = object_post.Controls[index];
						// Controls are matched by GameObject name; a child with any other name
						// keeps its prefab content.
						switch(control.name)
						{
						case("Name"):

							var label_name = control as dfLabel;
							PostSendType post_type = (PostSendType)post.post_type;

							switch(post_type)
							{
							case PostSendType.RESOURCE_EXPEDITION: 
							case PostSendType.CATACOMB_EXPEDITION: 
							case PostSendType.RETAKE_REFINERY_REWARD: 
							case PostSendType.RETAKE_MINE_REWARD: 
								// The key is "Post" plus the enum name, e.g. RESOURCE_EXPEDITION
								// gives "PostRESOURCE_EXPEDITION", and day_count fills {0}.
								label_name.Text = string.Format(Util.LocalizedContentsString(Util.AppendString("Post", post_type.ToString())), post.day_count);
								break;
                                
							case PostSendType.RETAKE_RESULT:
								label_name.Text = Util.LocalizedContentsString(Util.AppendString("Post", post_type.ToString()));
								break;
                                
							case PostSendType.LEVELUP_UNLOCK:
							case PostSendType.QUEST_UNLOCK:
								string string_unlock = Util.LocalizedContentsString(Util.AppendString("Post", post_type.ToString()));
								// The quest index is turned into a string and localized as a name
								// to fill {0}.
								label_name.Text = string.Format(string_unlock, Util.LocalizedNameString(post.quest_index.ToString()));
								break;
							case PostSendType.STEAL_RESULT:
								string string_steal_result = Util.LocalizedContentsString(Util.AppendString("Post", post_type.ToString()));
								// {0} is the other character's name and {1} the localized quest
								// name.
								label_name.Text = string.Format(string_steal_result, post.target_character_name, Util.LocalizedNameString(post.quest_index.ToString()));
								break;
							case PostSendType.STEAL_LOSE:
							case PostSendType.CORRUPT: 
								string string_steal_lose = Util.LocalizedContentsString(Util.AppendString("Post", post_type.ToString()));
								label_name.Text = string.Format(string_steal_lose, post.target_character_name);
								break;
							case PostSendType.RETAKE_REWARD_ALL:
								// Only Gold, Bone and Item set a text; any other attach
								// type keeps the prefab's label text.
								switch((RewardType)post.attach_type)
								{
								case RewardType.Gold:
									label_name.Text = string.Format(Util.LocalizedContentsString("PostRetakeMineRewardAll"), post.target_character_name);
									break;
								case RewardType.Bone:
									label_name.Text = string.Format(Util.LocalizedContentsString("PostRetakeCatacombRewardAll"), post.target_character_name);
									break;
								case RewardType.Item:
									label_name.Text = string.Format(Util.LocalizedContentsString("PostRetakeRefineryRewardAll"), post.target_character_name);
									break;
								}
								break;
							// Same mapping as RETAKE_REWARD_ALL, using the Half keys.
							case PostSendType.RETAKE_REWARD_HALF:
								switch((RewardType)post.attach_type)
								{
								case RewardType.Gold:
									label_name.Text = string.Format(Util.LocalizedContentsString("PostRetakeMineRewardHalf"), post.target_character_name);
									break;
								case RewardType.Bone:
									label_name.Text = string.Format(Util.LocalizedContentsString("PostRetakeCatacombRewardHalf"), post.target_character_name);
									break;
								case RewardType.Item:
									label_name.Text = string.Format(Util.LocalizedContentsString("PostRetakeRefineryRewardHalf"), post.target_character_name);
									break;
								}
								break;
							case PostSendType.REFINERY_EXPEDITION_COMPLETE_EMPTY:
							case PostSendType.REFINERY_EXPEDITION_COMPLETE_ATTACH:
							case PostSendType.REFINERY_EXPEDITION_CANCEL_EMPTY:
							case PostSendType.REFINERY_EXPEDITION_CANCEL_ATTACH:
							case PostSendType.REFINERY_EXPEDITION_START:
								label_name.Text = Util.LocalizedContentsString(Util.AppendString("Post", post_type.ToString()));
								break;
							case PostSendType.NEW_USER_REWARD_1:
							case PostSendType.NEW_USER_REWARD_2:
							case PostSendType.NEW_USER_REWARD_3:
								// All three new-user rewards share one title.
								label_name.Text = Util.LocalizedContentsString("PostNewUserReward");
								break;
							case PostSendType.DAILY_REWARD:
							case PostSendType.ATTENDANCE_REWARD:
								string string_daily_reward = Util.LocalizedContentsString(Util.AppendString("Post", post_type.ToString()));
								label_name.Text = string.Format(string_daily_reward, post.day_count);
								break;
							case PostSendType.CUSTOM:
								// Custom posts show target_character_name as given, with no
								// localization.
								label_name.Text = post.target_character_name;
								break;
							default:
								string string_default = Util.LocalizedContentsString(Util.AppendString("Post", post_type.ToString()));
								// Any type not listed builds its key from the enum name, with the
								// character name as {0} and the localized quest name as {1}.
								label_name.Text = string.Format(string_default, post.target_character_name, Util.LocalizedNameString(post.quest_index.ToString()));
								break;
							}
							break;
						case("ItemName"):

							var label_item_name = control as dfLabel;
							// Items are looked up by attach_item_index for their localized name
							// and grade colour; other rewards use the upper-cased RewardType name
							// as the key, e.g. Gold gives "GOLD".
							if(post.attach_type == (int)RewardType.Item)
							{
								var item = SystemDataMgr.Instance.ItemMgr.Find(post.attach_item_index, false);
								label_item_name.Text = Util.LocalizedNameString(item.Localize);
								label_item_name.Color = Util.GetItemGradeColor(item.Grade);
							}
							else
							{
								label_item_name.Text = Util.LocalizedNameString(System.Enum.GetName(typeof(WelvaDex.RewardType), post.attach_type).ToUpper());
							}
							break;
						case("Count"):

							var label_count = control as dfLabel;
							// The attached count is formatted by ConvertNumberForm before going
							// into the COUNT template.
							label_count.Text = string.Format(Util.LocalizedContentsString("COUNT"), Util.ConvertNumberForm(post.attach_item_count));
							break;
						case("Time"):

							var label_time = control as dfLabel;
							// Over one minute the remaining time is shown as a span; 60 seconds or
							// less inserts the literal "SOON".
							if(post.remain_sec > 60)
								label_time.Text = string.Format(Util.LocalizedContentsString("TimesAfterRemove"), Util.ConvertTimesAfterString(Util.ConvertSecToTimeSpan(post.remain_sec)));
							else
								label_time.Text = string.Format(Util.LocalizedContentsString("TimesAfterRemove"), "SOON");
							break;
						case("Receive"):
							// The button holds its own PostData, so a click passes exactly that
							// post to ReceivePost.
							var binding = control.GetComponent<ButtonDataBinding>();
							binding.data = post;
							binding.click_binding = ReceivePost;
							break;
						case("Icon"):
							var sprite_icon = control as dfSprite;
							var post_reward_type = (WelvaDex.RewardType)post.attach_type;
							switch(post_reward_type)
							{
							case RewardType.Item:
								// Item posts use the item's own icon name instead of the
								// reward-type icon.
								var item = SystemDataMgr.Instance.ItemMgr.Find(post.attach_item_index, false);
								sprite_icon.SpriteName = Util.AppendString(item.IconName);
								break;
							default:
								// Sprite name is "Icon_" plus the RewardType name, e.g. Gold gives
								// "Icon_Gold".
								sprite_icon.SpriteName = Util.AppendString("Icon_", System.Enum.GetName(typeof(WelvaDex.RewardType), post.attach_type));
								break;
							}
							break;
						}
					}
				}
			}
			else
			{
				have_post = false;
				all_receive.IsEnabled = false;
			}
		}

		/// <summary>
		/// Claim-all sends no PostData and clears post, so OnReceivePost plays no particle and
		/// shows no toast.
		/// </summary>
		public void ReceivePostAll()
		{
			post = null;
			// Nothing is sent when the last list was empty.
			if(have_post)
				WebController.Instance.ReceivePost(true, null, OnReceivePost);
		}

		void ReceivePost<T>(T data)
		{
			// Kept so OnReceivePost can tell which reward type and post type were claimed.
			post = data as WelvaDex.PostData;
			WebController.Instance.ReceivePost(false, post, OnReceivePost);
		}

		void OnReceivePost<T>(T data)
		{
			WelvaDex.Res_PostAttachReceive result = data as WelvaDex.Res_PostAttachReceive;

			if(post != null)
			{
				// Only Bone, Gold and Gem play a particle; other reward types get none.
				switch((WelvaDex.RewardType)post.attach_type)
				{
				case RewardType.Bone:
					CampMgr.Instance.PlayBoneParticle();
					break;
                
				case RewardType.Gold:
					CampMgr.Instance.PlayGoldParticle();
					break;
                
				case RewardType.Gem:
					CampMgr.Instance.PlayGemParticle();
					break;
				}

				// Custom posts get no toast; the GETREWARD template is given an empty string as
				// its argument.
				if(post.post_type != (int)PostSendType.CUSTOM)
				{
					CampMgr.Instance.AddToast(string.Format(Util.LocalizedContentsString("GETREWARD"), string.Empty));
				}
			}

			// The reply's list replaces the shown one, which also updates have_post and the
			// claim-all button.
			SetList(result.post_list);
			if(result.item_list != null && result.item_list.Count > 0)
			{
				// Opens the reward confirm only when the reply carries at least one item.
				reward_confirm.Init(result.item_list, null);
			}

			// An empty list turns the camp's post alert off; nothing here turns it back on.
			if(result.post_list.Count == 0)
				CampMgr.Instance.PostAlram(false);
            
			// Cleared so a later reply cannot act on this post again.
			post = null;
		}

		void OnCreateSalvation<T>(T data)
		{
			WelvaDex.Res_CreateSalvation result = data as WelvaDex.Res_CreateSalvation;

			// The quest and the server response are stored on GameMgr before GoToGame is called.
			GameMgr.QuestData = cur_quest;
			GameMgr.response = result;

			CampMgr.Instance.GoToGame();
		}

		void OnViewPlayer<T>(T data)
		{
			WelvaDex.Res_GetOtherCharacterData result = data as WelvaDex.Res_GetOtherCharacterData;
			WelvaDex.OtherCharacterData character = result.character_data;
            
			// Opens the user information view for the character returned by the server.
			UserInformation.Instance.Init(character, null);
		}

#region OVERRIDE
		protected override void Clear()
		{
			// Removes all rows and drops prefab references before the base Section cleanup.
			Util.AllRemoveChildControl(post_list);

			post_prefab = null;
			corrupt_prefab = null;

			base.Clear();
		}
#endregion
	}
}
