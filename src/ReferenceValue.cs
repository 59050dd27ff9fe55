using System;

internal abstract class ReferenceValue : UnsupportedValue
{
	private Type declaredType;

	public abstract object GetTarget();

	public abstract void SetTarget(object value);

	public abstract bool RefersTo(ReferenceValue other);

	public Type GetDeclaredType()
	{
		return this.declaredType;
	}

	public void SetDeclaredType(Type value)
	{
		this.declaredType = value;
	}
}
