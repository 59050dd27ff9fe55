using System;

internal sealed class ByteValue : ValueBase
{
	private byte value;

	public byte GetValue()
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
		this.value = Convert.ToByte(value);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.Byte;
	}
}
