using System;

internal abstract class UnsupportedValue : ValueBase
{
	[System.Runtime.CompilerServices.SpecialName]
	public override object BoxedValue()
	{
		throw new NotSupportedException();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void Assign(object value)
	{
		throw new NotSupportedException();
	}
}
