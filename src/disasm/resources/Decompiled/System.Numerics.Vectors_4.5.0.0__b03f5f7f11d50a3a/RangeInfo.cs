using System;
using System.Collections.Generic;
using System.IO;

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
		ScriptHost host = ResourceLoader.AcquireEngine();
		Stream stream = ResourceLoader.LoadResourceStream();
		string text = "ee!e$NK'![";
		host.Run(stream, text, null);
	}

	public override string ToString()
	{
		object[] arguments = new object[1];
		arguments[0] = this;
		string result = (string)ResourceLoader.AcquireEngine().Invoke(ResourceLoader.LoadResourceStream(), "6PGE>NK'![", arguments);
		return result;
	}

	public string Describe()
	{
		object[] arguments = new object[1];
		arguments[0] = this;
		string result = (string)ResourceLoader.AcquireEngine().Invoke(ResourceLoader.LoadResourceStream(), ":(iMHNK'![", arguments);
		return result;
	}

	public bool Includes(decimal value)
	{
		object[] arguments = new object[2];
		arguments[0] = this;
		arguments[1] = value;
		bool result = (bool)ResourceLoader.AcquireEngine().Invoke(ResourceLoader.LoadResourceStream(), "_C^_-NK'![", arguments);
		return result;
	}

	public decimal Limit(decimal value)
	{
		object[] arguments = new object[2];
		arguments[0] = this;
		arguments[1] = value;
		decimal result = (decimal)ResourceLoader.AcquireEngine().Invoke(ResourceLoader.LoadResourceStream(), "at/L4NK'![", arguments);
		return result;
	}

	public bool Equals(RangeInfo other)
	{
		object[] arguments = new object[2];
		arguments[0] = this;
		arguments[1] = other;
		bool result = (bool)ResourceLoader.AcquireEngine().Invoke(ResourceLoader.LoadResourceStream(), "JhE\"CNK'![", arguments);
		return result;
	}

	public static RangeInfo Find(int first, int second)
	{
		object[] arguments = new object[2];
		arguments[0] = first;
		arguments[1] = second;
		RangeInfo result = (RangeInfo)ResourceLoader.AcquireEngine().Invoke(ResourceLoader.LoadResourceStream(), "2(jiKNK'![", arguments);
		return result;
	}

	private void Initialize(int maximum, int minimum, string mark)
	{
		object[] parameters = new object[4];
		parameters[0] = this;
		parameters[1] = maximum;
		parameters[2] = minimum;
		parameters[3] = mark;
		ScriptHost host = ResourceLoader.AcquireEngine();
		Stream stream = ResourceLoader.LoadResourceStream();
		string text = "57rj8NK'![";
		host.Run(stream, text, parameters);
	}
}
