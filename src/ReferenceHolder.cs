using System;

internal sealed class ReferenceHolder : ReferenceValue
{
	private ValueBase target;

	public void Target(ValueBase value)
	{
		this.target = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override object GetTarget()
	{
		return this.target.BoxedValue();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void SetTarget(object value)
	{
		this.target.Assign(ValueConverter.ToValue(value, this.GetDeclaredType()));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.Reference;
	}

	public override bool RefersTo(ReferenceValue other)
	{
		ReferenceHolder holder = other as ReferenceHolder;
		return holder != null && holder.target == this.target;
	}
}
