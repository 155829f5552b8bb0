/*
 * Checks Util helpers: the level revise for a level-10 player against recommended levels, using
 * loaded system data, and number and time formatting.
 */
using Ire;
using Xunit;

namespace Ire.Tests
{
	public class UtilTests
	{
		[Fact]
		public void TheLevelReviseFollowsTheGapToTheRecommendedLevel()
		{
			SystemDataMgr.Instance.Load();
			Player.Instance.Level = 10;

			// Level gaps from 10 map as follows: +10 gives 0.2, +5 gives 0.1, +4 and −4 give 0, −5
			// gives −0.15, −10 gives −0.3.
			Assert.Equal(0.2f, Util.GetPlayerLevelRevise(20));
			Assert.Equal(0.1f, Util.GetPlayerLevelRevise(15));
			Assert.Equal(0f, Util.GetPlayerLevelRevise(14));
			Assert.Equal(0f, Util.GetPlayerLevelRevise(6));
			Assert.Equal(-0.15f, Util.GetPlayerLevelRevise(5));
			Assert.Equal(-0.3f, Util.GetPlayerLevelRevise(0));
		}

		[Fact]
		public void TimesAndNumbersAreFormatted()
		{
			Assert.Equal("1,200", Util.ConvertNumberForm(1200));
			Assert.Equal("283", Util.ConvertNumberForm(283));
			Assert.Equal("00:15:00", Util.ConvertDetailTimeString(900));
			Assert.Equal("01:01:05", Util.ConvertDetailCutTimeString(3665));
			Assert.Equal("02:05", Util.ConvertDetailCutTimeString(125));
			Assert.Equal("1h 5m", Util.ConvertSimpleTimeString(3900));
			Assert.Equal("4m 10s", Util.ConvertSimpleTimeString(250));
			Assert.Equal("9s", Util.ConvertSimpleTimeString(9));
			// In each case shown, ConvertTimesAfterString keeps at most two units and drops
			// leftover seconds. For example, 61 s gives "1m".
			Assert.Equal("2d 5h", Util.ConvertTimesAfterString(Util.ConvertSecToTimeSpan(2 * 86400 + 5 * 3600 + 70)));
			Assert.Equal("3h 20m", Util.ConvertTimesAfterString(Util.ConvertSecToTimeSpan(3 * 3600 + 1200)));
			Assert.Equal("1m", Util.ConvertTimesAfterString(Util.ConvertSecToTimeSpan(61)));
		}
	}
}
