using System;

internal sealed class DecimalValue : ValueBase
{
	private decimal value;

	public decimal GetValue()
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
		this.value = Convert.ToDecimal(value);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.Decimal;
	}
}
