using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using WelvaDex;

namespace Ire
{
	/// <summary>
	/// The camp's first object. It loads the system data and asks the server for the character,
	/// the inventory, the quest list, the time event and the camp zone, one after another; then
	/// the camp has started. It opens and closes the camp's sections and keeps the time event
	/// current.
	/// </summary>
	public class CampMgr : MonoBehaviour
	{
		public static CampMgr Instance;

		public Section CurSection;
		public bool IsStarted;
		public bool CloseEnabled = true;
		public bool PostAlert;
		public int TutorialOverlay;
		public object ItemInfo;
		public List<string> Toasts = new List<string>();

		Dictionary<string, Section> sections = new Dictionary<string, Section>();
		QuestGuide quest_guide;

		/// <summary>
		/// The first quest is the tutorial until it is cleared.
		/// </summary>
		public bool IsTutorial
		{
			get { return !Util.IsClearedQuest(20001, 1); }
		}

		void Awake()
		{
			Instance = this;
			SystemDataMgr.Instance.Load();
		}

		void Start()
		{
			WebController.Instance.GetMyCharacterData(OnGetMyCharacterData);
		}

		void OnGetMyCharacterData<T>(T data)
		{
			Res_GetMyCharacterData result = data as Res_GetMyCharacterData;
			Player.Instance.Name = result.character_data.character_name;
			Player.Instance.Level = result.character_level;
			Player.Instance.Bone = result.character_data.character_bone;
			Player.Instance.Gem = result.character_data.character_gem;
			Player.Instance.Gold = result.character_data.character_gold;
			PostAlram(result.is_new_post);
			WebController.Instance.GetInventoryData(OnGetInventoryData);
		}

		void OnGetInventoryData<T>(T data)
		{
			Res_GetInventoryData result = data as Res_GetInventoryData;
			Player.Instance.InvenMgr = new InvenMgr { MaxCount = result.max_count, Items = result.items, Presets = result.presets };
			WebController.Instance.GetMyQuestList(OnGetMyQuestList);
		}

		void OnGetMyQuestList<T>(T data)
		{
			Player.Instance.ClearedQuests = (data as Res_GetMyQuestList).quest_list;
			WebController.Instance.TimeEventCheck(OnTimeEventCheck);
		}

		/// <summary>
		/// Asks again when the event's status is due to change, so the screens rebuild with it.
		/// </summary>
		void OnTimeEventCheck<T>(T data)
		{
			Res_TimeEventCheck result = data as Res_TimeEventCheck;
			Player.Instance.EventRunning = result.event_type;
			Player.Instance.StatusRunningEvent = result.event_status;
			if (result.remain_sec > 0)
				StartCoroutine(CheckTimeEvent(result.remain_sec));
			if (!IsStarted)
				WebController.Instance.Campzone(OnCampzone);
		}

		IEnumerator CheckTimeEvent(int remain_sec)
		{
			yield return new WaitForSeconds(remain_sec);
			WebController.Instance.TimeEventCheck(OnTimeEventCheck);
		}

		void OnCampzone<T>(T data)
		{
			foreach (CampTaskData task in (data as Res_Campzone).task_list)
			{
				GameObject marker = new GameObject(Util.AppendString("Task", task.index));
				marker.transform.SetParent(transform);
				marker.AddComponent<dfButton>().Text = task.task_type.ToString();
				ExpeditionTaskViewer viewer = task.task_type == CampTaskType.WorldBoss ? marker.AddComponent<WorldBossTaskViewer>() : (ExpeditionTaskViewer)marker.AddComponent<RefineryTaskViewer>();
				viewer.Set(task);
			}
			IsStarted = true;
		}

		/// <summary>
		/// A section is made once from its layout, UI/Section/name, and kept hidden until opened.
		/// </summary>
		public T GetSection<T>(string name) where T : Section
		{
			Section section;
			if (!sections.TryGetValue(name, out section))
			{
				GameObject view = Object.Instantiate(ResourcesMgr.LoadResource(Util.AppendString("UI/Section/", name)) as GameObject);
				view.transform.SetParent(transform);
				view.SetActive(false);
				section = view.GetComponent<Section>();
				sections.Add(name, section);
			}
			return section as T;
		}

		public void OpenSection(Section section)
		{
			CloseSection();
			CurSection = section;
			section.ViewSection();
		}

		public void OpenSection(string name)
		{
			OpenSection(GetSection<Section>(name));
		}

		public void CloseSection()
		{
			if (CurSection == null || !CloseEnabled)
				return;
			Section section = CurSection;
			CurSection = null;
			section.Close();
		}

		public void EnableClose(bool enable)
		{
			CloseEnabled = enable;
		}

		/// <summary>
		/// What a tap on a quest of the map does.
		/// </summary>
		public void ViewQuest(int index, int level)
		{
			if (quest_guide == null)
			{
				quest_guide = Object.Instantiate(ResourcesMgr.LoadResource("UI/Camp/QuestGuide") as GameObject).GetComponent<QuestGuide>();
				quest_guide.transform.SetParent(transform);
			}
			quest_guide.Close();
			quest_guide.Init(SystemDataMgr.Instance.QuestMgr.Find(index, level));
		}

		public void FadeIn(System.Action on_end)
		{
			StartCoroutine(Fade(on_end));
		}

		IEnumerator Fade(System.Action on_end)
		{
			yield return new WaitForSeconds(0.3f);
			on_end();
		}

		public void AddToast(string text)
		{
			Toasts.Add(text);
			Debug.Log(Util.AppendString("Toast: ", text));
		}

		public void PostAlram(bool on)
		{
			PostAlert = on;
		}

		public void PlayBoneParticle()
		{
			Util.PlayParticle("Particle/UI/UI_Bone_01", transform);
		}

		public void PlayGoldParticle()
		{
			Util.PlayParticle("Particle/UI/UI_Gold_01", transform);
		}

		public void PlayGemParticle()
		{
			Util.PlayParticle("Particle/UI/UI_Gem_01", transform);
		}

		public void GoToGame()
		{
			SceneManager.LoadScene(SCENE_ID.Scene_Game.ToString());
		}

		public void ItemInformation<T>(T data)
		{
			ItemInfo = data;
		}

		public void CloseItemInformation()
		{
			ItemInfo = null;
		}

		public void NextTutorialOverlay()
		{
			++TutorialOverlay;
		}
	}
}
