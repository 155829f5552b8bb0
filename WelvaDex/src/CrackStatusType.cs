/*
 * Status numbers start at 1, so a zeroed field matches no status.
 */
namespace WelvaDex
{
	public enum CrackStatusType
	{
		Recruiting = 1,
		Started = 2
	}
}
