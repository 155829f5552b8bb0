// Stand-in for the dfGUI user interface library: panels that hold controls and take new ones from prefabs.
using UnityEngine;

public class dfPanel : dfControl
{
	public dfControl AddPrefab(GameObject prefab)
	{
		GameObject copy = Instantiate(prefab);
		copy.transform.SetParent(transform);
		return copy.GetComponent<dfControl>();
	}
}

public class dfScrollPanel : dfPanel
{
}
