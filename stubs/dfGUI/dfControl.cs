// Stand-in for the dfGUI user interface library: the base control, with visibility, colour, child controls and clicks (on an enabled, interactive, shown control).
using System.Collections.Generic;
using UnityEngine;

public class dfControl : MonoBehaviour
{
	public bool IsVisible
	{
		get { return gameObject.activeSelf; }
		set { gameObject.SetActive(value); }
	}

	public bool IsEnabled { get; set; } = true;

	public bool IsInteractive { get; set; } = true;

	public bool AllowSignalEvents { get; set; } = true;

	public int ZOrder { get; set; }

	public string Tooltip { get; set; } = "";

	public Color32 Color { get; set; } = new Color32(255, 255, 255, 255);

	public IList<dfControl> Controls
	{
		get
		{
			List<dfControl> controls = new List<dfControl>();
			for (int i = 0; i < transform.childCount; i++)
			{
				dfControl control = transform.GetChild(i).GetComponent<dfControl>();
				if (control != null)
				{
					controls.Add(control);
				}
			}
			return controls;
		}
	}

	public void Click()
	{
		if (IsEnabled && IsInteractive && gameObject.activeInHierarchy)
		{
			gameObject.SendMessage("OnClick", this);
		}
	}
}
