using System.Collections.Generic;
using Xunit;

public class ModelTests
{
	private static readonly List<RangeInfo> Bands = new List<RangeInfo> { new RangeInfo("VHF", 136, 174), new RangeInfo("UHF", 400, 470) };

	[Fact]
	public void PasswordInitialisationFollowsTheConstructor()
	{
		Assert.False(new PasswordProfile("A", "a", "1", 16, Bands, null, null).CanInitPassword);
		Assert.True(new PasswordProfile("A", "a", "1", true, 16, Bands, null, null).CanInitPassword);
		Assert.False(new PasswordProfile("A", "a", "1", false, 16, Bands, null, null).CanInitPassword);
		Assert.False(new PasswordProfile("A", "a", "1", true, 16, Bands, null, null, true).CanInitPassword);
		Assert.True(new PasswordProfile("A", "a", "1", true, false, 16, Bands, null, null).CanInitPassword);
		Assert.False(new PasswordProfile("A", "a", "1", true, false, 16, Bands, null, null, true).CanInitPassword);
	}

	[Fact]
	public void CodesAreSplitAndTrimmed()
	{
		Assert.Equal(new[] { "AHS5P", "AHS5", "X1" }, new PasswordProfile("A", "a", "AHS5P, AHS5 ,X1", 16, Bands, null, null).GetCodes());
	}

	[Fact]
	public void FindRangeByMark()
	{
		PasswordProfile model = new PasswordProfile("A", "a", "1", 16, Bands, null, null);
		Assert.Same(Bands[1], model.FindRange("UHF"));
		Assert.Null(model.FindRange("350"));
	}

	[Fact]
	public void ModelsSortByName()
	{
		List<PasswordProfile> models = new List<PasswordProfile>
		{
			new PasswordProfile("AHS5P", "a", "1", 16, Bands, null, null),
			new PasswordProfile("AHS2", "b", "2", 16, Bands, null, null),
			new PasswordProfile("AHS3", "c", "3", 16, Bands, null, null),
		};
		models.Sort();
		Assert.Equal(new[] { "AHS2", "AHS3", "AHS5P" }, models.ConvertAll(model => model.Name));
	}

	[Fact]
	public void IncludesAndLimitAtAndBeyondTheEnds()
	{
		RangeInfo band = Bands[0];
		Assert.True(band.Includes(136m));
		Assert.True(band.Includes(174m));
		Assert.False(band.Includes(135.9875m));
		Assert.False(band.Includes(174.0125m));
		Assert.Equal(136m, band.Limit(100m));
		Assert.Equal(174m, band.Limit(200m));
		Assert.Equal(150.5m, band.Limit(150.5m));
		Assert.Equal("136-174", band.ToString());
	}

	[Fact]
	public void RangesAreEqualByMarkAndLimits()
	{
		Assert.True(Bands[0].Equals(new RangeInfo("VHF", 136, 174)));
		Assert.False(Bands[0].Equals(new RangeInfo("VHF", 136, 175)));
		Assert.False(Bands[0].Equals(null));
	}

	[Fact]
	public void FindKnownBand()
	{
		Assert.Equal(new RangeInfo("UHF", 400, 470), RangeInfo.Find(400, 470));
		Assert.Null(RangeInfo.Find(470, 400));
	}
}
