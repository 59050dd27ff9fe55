using System;
using System.Reflection;

internal sealed class MethodReference : ValueBase
{
	private MethodBase method;

	public IntPtr MethodPointer()
	{
		return this.method.MethodHandle.GetFunctionPointer();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override object BoxedValue()
	{
		return this.method;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void Assign(object value)
	{
		this.method = (MethodBase)value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.Method;
	}
}
