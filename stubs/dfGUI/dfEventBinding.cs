// Stand-in for the dfGUI user interface library: a binding that passes a control's click on to a named method of a target.
using UnityEngine;

public class dfEventBinding : MonoBehaviour
{
	public Component DataTarget;
	public string DataTargetMember;
	private bool bound = true;

	public void Bind()
	{
		bound = true;
	}

	public void Unbind()
	{
		bound = false;
	}

	void OnClick(dfControl control)
	{
		if (bound && DataTarget != null)
		{
			DataTarget.SendMessage(DataTargetMember);
		}
	}
}
