using System;

internal sealed class BoolValue : ValueBase
{
	private bool value;

	public bool GetValue()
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
		this.value = Convert.ToBoolean(value);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.Boolean;
	}
}
