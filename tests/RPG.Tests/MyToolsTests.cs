using Xunit;

public class MyToolsTests {

	[Fact]
	public void ChangeTimeDataGivesTheDate()
	{
		// 2015-07-27 12:00 UTC: the same date from UTC-12 to UTC+11
		Assert.Equal("2015/07/27", MyTools.ChangeTimeData(1437998400, "yyyy/MM/dd"));
	}

	[Fact]
	public void LongSurvivesPlayerPrefs()
	{
		// The value 9876543210 is past the int range, so the round trip checks all 64 bits.
		MyTools.SetLong("gold", 9876543210L);
		Assert.Equal(9876543210L, MyTools.GetLong("gold"));
	}
}
