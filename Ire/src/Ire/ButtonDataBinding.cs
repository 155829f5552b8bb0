using UnityEngine;

namespace Ire
{
	/// <summary>
	/// Hands the data of a button to its click binding when the button is clicked.
	/// </summary>
	public class ButtonDataBinding : MonoBehaviour
	{
		public object data;
		public System.Action<object> click_binding;

		void OnClick(dfControl control)
		{
			if (click_binding != null)
				click_binding(data);
		}
	}
}
