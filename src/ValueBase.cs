using System;

internal abstract class ValueBase
{
	private object tag;

	public object Tag()
	{
		return this.tag;
	}

	public void Tag(object value)
	{
		this.tag = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public abstract ValueKind Kind();

	[System.Runtime.CompilerServices.SpecialName]
	public abstract object BoxedValue();

	[System.Runtime.CompilerServices.SpecialName]
	public abstract void Assign(object value);

	public virtual ValueBase Assign(ValueBase other)
	{
		this.Tag(other.Tag());
		this.Assign(other.BoxedValue());
		return this;
	}

	public virtual ValueBase Clone()
	{
		return (ValueBase)this.MemberwiseClone();
	}

	public bool IsReference()
	{
		return this is ReferenceValue;
	}
}
