using System;
using System.Collections.Generic;

internal sealed class RangeInfo : IEquatable<RangeInfo>
{
	private string mark;

	private int minimum;

	private int maximum;

	private static List<RangeInfo> ranges;

	public string Mark
	{
		get
		{
			return this.mark;
		}
	}

	public int Minimum
	{
		get
		{
			return this.minimum;
		}
	}

	public int Maximum
	{
		get
		{
			return this.maximum;
		}
	}

	public RangeInfo(string mark, int minimum, int maximum)
	{
		this.Initialize(maximum, minimum, mark);
	}

	static RangeInfo()
	{
		RangeInfo.ranges = new List<RangeInfo>();
		RangeInfo.ranges.Add(new RangeInfo("VHF", 136, 174));
		RangeInfo.ranges.Add(new RangeInfo("UHF", 400, 470));
		RangeInfo.ranges.Add(new RangeInfo("UHF-W", 400, 480));
		RangeInfo.ranges.Add(new RangeInfo("UHF-H", 450, 520));
	}

	public override string ToString()
	{
		return this.minimum + "-" + this.maximum;
	}

	public string Describe()
	{
		return this.mark + " " + this.ToString() + " MHz";
	}

	public bool Includes(decimal value)
	{
		return value >= this.minimum && value <= this.maximum;
	}

	public decimal Limit(decimal value)
	{
		return Math.Min(Math.Max(value, this.minimum), this.maximum);
	}

	public bool Equals(RangeInfo other)
	{
		return other != null && this.mark == other.mark && this.minimum == other.minimum && this.maximum == other.maximum;
	}

	public static RangeInfo Find(int minimum, int maximum)
	{
		return RangeInfo.ranges.Find(delegate(RangeInfo range) { return range.minimum == minimum && range.maximum == maximum; });
	}

	private void Initialize(int maximum, int minimum, string mark)
	{
		this.maximum = maximum;
		this.minimum = minimum;
		this.mark = mark;
	}
}
