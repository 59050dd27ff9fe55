using System;

internal sealed class DoubleValue : ValueBase
{
	private double value;

	public double GetValue()
	{
		return this.value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override object BoxedValue()
	{
		return this.GetValue();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void Assign(object value)
	{
		this.value = Convert.ToDouble(value);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.Double;
	}
}
