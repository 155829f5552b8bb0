using System.Collections.Generic;
using UnityEngine;

namespace Ire
{
	public enum PopupType
	{
		ONE,
		TWO
	}

	/// <summary>
	/// Opens popups that answer with the player's choice.
	/// </summary>
	public static class PopupMgr
	{
		public static Popup AddPopup(PopupType type, System.Action<bool> callback)
		{
			Popup popup = new GameObject("Popup").AddComponent<Popup>();
			popup.Type = type;
			popup.callback = callback;
			return popup;
		}
	}

	/// <summary>
	/// A popup with a title, a text and the OK button's text; OK answers true, Cancel (on a
	/// two-button popup) false, and either closes it.
	/// </summary>
	public class Popup : MonoBehaviour
	{
		public PopupType Type;
		public string Title;
		public string Contents;
		public string OkText;
		public System.Action<bool> callback;

		public void SetData(string title, string contents, string ok_text)
		{
			Title = title;
			Contents = contents;
			OkText = ok_text;
		}

		public void OnOk()
		{
			Answer(true);
		}

		public void OnCancel()
		{
			Answer(false);
		}

		void Answer(bool is_ok)
		{
			Destroy(gameObject);
			if (callback != null)
				callback(is_ok);
		}
	}
}
