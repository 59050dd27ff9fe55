/*
 * Holds a native-sized unsigned integer and converts other value kinds into it. BoxedValue and the
 * object overload of Assign box and unbox the UIntPtr directly. The ValueBase overload of Assign
 * switches on the other value's kind, casts it to the matching class, converts its content, and
 * throws ArgumentOutOfRangeException for any kind it does not list. Clone copies the number and
 * the tag.
 */
using System;

internal sealed class NativeUIntValue : ValueBase
{
	private UIntPtr value;

	public UIntPtr Value()
	{
		return this.value;
	}

	public void Value(UIntPtr v)
	{
		this.value = v;
	}

	public override ValueBase Clone()
	{
		NativeUIntValue copy = new NativeUIntValue();
		copy.Value(this.value);
		copy.Tag(this.Tag());
		return copy;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override object BoxedValue()
	{
		return this.Value();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void Assign(object value)
	{
		// Throws InvalidCastException unless the value is a boxed UIntPtr, and a null value throws
		// NullReferenceException on unboxing.
		this.Value((UIntPtr)value);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.NativeUInt;
	}

	public override ValueBase Assign(ValueBase other)
	{
		// The tag is copied before the kind is checked, so it is taken over even when the kind is
		// then rejected.
		this.Tag(other.Tag());
		switch (other.Kind())
		{
		case ValueKind.NativeUInt:
			this.Value(((NativeUIntValue)other).Value());
			break;
		case ValueKind.Byte:
			this.Value(new UIntPtr((uint)((ByteValue)other).GetValue()));
			break;
		case ValueKind.Int32:
			// An Int32 widens to ulong with sign extension, so -1 becomes 18446744073709551615;
			// new UIntPtr(ulong) throws OverflowException in a 32-bit process when the value needs
			// more than 32 bits.
			this.Value(new UIntPtr((ulong)((Int32Value)other).GetValue()));
			break;
		case ValueKind.UInt16:
			this.Value(new UIntPtr((uint)((UInt16Value)other).GetValue()));
			break;
		case ValueKind.Decimal:
			this.Value((UIntPtr)((DecimalValue)other).GetValue());
			break;
		case ValueKind.Int64:
			this.Value(new UIntPtr((ulong)((Int64Value)other).GetValue()));
			break;
		case ValueKind.UInt64:
			this.Value((UIntPtr)((UInt64Value)other).GetValue());
			break;
		case ValueKind.Object:
			this.Value((UIntPtr)((ObjectValue)other).GetValue());
			break;
		case ValueKind.Single:
			// Floating-point values are truncated toward zero, so 3.9 becomes 3.
			this.Value(new UIntPtr((ulong)((FloatValue)other).GetValue()));
			break;
		case ValueKind.Double:
			this.Value(new UIntPtr((ulong)((DoubleValue)other).GetValue()));
			break;
		case ValueKind.Boolean:
			this.Value(new UIntPtr(Convert.ToUInt64(((EnumValue)other).GetValue())));
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
