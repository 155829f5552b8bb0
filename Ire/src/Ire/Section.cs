using UnityEngine;

namespace Ire
{
	/// <summary>
	/// A camp screen. ViewSection shows it and builds it in Init, which fades it in; input comes
	/// back when the fade ends. Clear hides it.
	/// </summary>
	public class Section : MonoBehaviour
	{
		public virtual void ViewSection()
		{
			gameObject.SetActive(true);
			GetComponent<dfControl>().IsInteractive = false;
			Init();
		}

		public void Close()
		{
			Clear();
		}

		protected virtual void Init()
		{
			CampMgr.Instance.FadeIn(OnEndFadeIn);
		}

		protected virtual void Clear()
		{
			gameObject.SetActive(false);
		}

		protected virtual void OnEndFadeIn()
		{
			GetComponent<dfControl>().IsInteractive = true;
		}
	}

	/// <summary>
	/// A section of one camp task: its background and the task of its marker in the camp.
	/// </summary>
	public class ExpeditionSection : Section
	{
		public dfTextureSprite background;
		public dfLabel task;

		protected ExpeditionTaskViewer viewer;

		protected override void Init()
		{
			background.Texture = ResourcesMgr.LoadResource(GetBackground()) as Texture2D;
			viewer = GetViewer();
			task.IsVisible = viewer != null;
			if (viewer != null)
				task.Text = string.Format(Util.LocalizedContentsString("TASKREMAIN"), Util.ConvertSimpleTimeString(viewer.RemainSec()));
			base.Init();
		}

		protected override void Clear()
		{
			ResourcesMgr.UnLoadResource(GetBackground());
			base.Clear();
		}

		protected virtual ExpeditionTaskViewer GetViewer()
		{
			return null;
		}

		public virtual string GetBackground()
		{
			return null;
		}
	}
}
