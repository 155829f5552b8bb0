// Stand-in for the dfGUI user interface library: the manager that redraws every control (here it only counts the calls).
public static class dfGUIManager
{
	public static int RefreshCount;

	public static void RefreshAll(bool force)
	{
		RefreshCount++;
	}
}
