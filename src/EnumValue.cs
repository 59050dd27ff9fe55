using System;

internal sealed class EnumValue : ValueBase
{
	private Enum value;

	public EnumValue(Enum value)
	{
		if (value == null)
		{
			throw new ArgumentException();
		}
		this.value = value;
	}

	public Enum GetValue()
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
		this.value = (Enum)Enum.ToObject(this.value.GetType(), value);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.Enum;
	}
}
