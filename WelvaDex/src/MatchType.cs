/*
 * Declares MatchType, an enum with no named members.
 */
namespace WelvaDex
{
	public enum MatchType
	{
	}
}
