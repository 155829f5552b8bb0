using UnityEngine;
using WelvaDex;

namespace Ire
{
	/// <summary>
	/// The camp's marker of one task; RemainSec counts down in game time from the server's answer.
	/// </summary>
	public class ExpeditionTaskViewer : MonoBehaviour
	{
		public CampTaskData Task;
		float received_time;

		public void Set(CampTaskData task)
		{
			Task = task;
			received_time = Time.time;
		}

		public int RemainSec()
		{
			return System.Math.Max(0, Task.remain_sec - (int)(Time.time - received_time));
		}
	}

	public class RefineryTaskViewer : ExpeditionTaskViewer
	{
	}

	public class WorldBossTaskViewer : ExpeditionTaskViewer
	{
		void OnClick(dfControl control)
		{
			WorldBossSection section = CampMgr.Instance.GetSection<WorldBossSection>("WorldBoss");
			section.Init(this);
			CampMgr.Instance.OpenSection(section);
		}
	}
}
