using System;

internal sealed class Int64Value : ValueBase
{
	private long value;

	public long GetValue()
	{
		return this.value;
	}

	public void SetValue(long value)
	{
		this.value = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override object BoxedValue()
	{
		return this.GetValue();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void Assign(object value)
	{
		this.SetValue(Convert.ToInt64(value));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.Int64;
	}
}
