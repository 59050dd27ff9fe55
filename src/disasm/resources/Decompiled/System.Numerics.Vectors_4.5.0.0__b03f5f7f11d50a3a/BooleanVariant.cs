using System;

internal sealed class BooleanVariant : ValueBase
{
	private Enum value;

	public BooleanVariant(Enum value)
	{
		if (value == null)
		{
			throw new ArgumentException();
		}
		this.value = value;
	}
}
