using System;

internal sealed class IntPtrValue : ValueBase
{
	private IntPtr value;

	public IntPtr GetValue()
	{
		return this.value;
	}

	public void SetValue(IntPtr value)
	{
		this.value = value;
	}

	public override ValueBase Clone()
	{
		IntPtrValue clone = new IntPtrValue();
		clone.SetValue(this.value);
		clone.Tag(base.Tag());
		return clone;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override object BoxedValue()
	{
		return this.GetValue();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void Assign(object value)
	{
		this.SetValue((IntPtr)value);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.IntPtr;
	}

	public override ValueBase Assign(ValueBase source)
	{
		this.Tag(source.Tag());
		ValueKind kind = source.Kind();
		switch (kind)
		{
		default:
			throw new ArgumentOutOfRangeException();
		case ValueKind.IntPtr:
		{
			this.SetValue(((IntPtrValue)source).GetValue());
			break;
		}
		case ValueKind.Byte:
		{
			this.SetValue((IntPtr)(int)((ByteValue)source).GetValue());
			break;
		}
		case ValueKind.Int16:
		{
			this.SetValue((IntPtr)(int)((Int16Value)source).GetValue());
			break;
		}
		case ValueKind.Int32:
		{
			this.SetValue((IntPtr)((Int32Value)source).GetValue());
			break;
		}
		case ValueKind.SByte:
		{
			this.SetValue((IntPtr)(int)((SByteValue)source).GetValue());
			break;
		}
		case ValueKind.UInt16:
		{
			this.SetValue((IntPtr)(int)((UInt16Value)source).GetValue());
			break;
		}
		case ValueKind.Decimal:
		{
			this.SetValue((IntPtr)(long)((DecimalValue)source).GetValue());
			break;
		}
		case ValueKind.Int64:
		{
			this.SetValue((IntPtr)((Int64Value)source).GetValue());
			break;
		}
		case ValueKind.UInt64:
		{
			this.SetValue((IntPtr)(long)((UInt64Value)source).GetValue());
			break;
		}
		case ValueKind.Object:
		{
			this.SetValue((IntPtr)((ObjectValue)source).GetValue());
			break;
		}
		case ValueKind.Single:
		{
			this.SetValue((IntPtr)(long)((FloatValue)source).GetValue());
			break;
		}
		case ValueKind.Enum:
		{
			this.SetValue(new IntPtr(Convert.ToInt64(((EnumValue)source).GetValue())));
			break;
		}
		case ValueKind.Double:
		{
			this.SetValue((IntPtr)(long)((DoubleValue)source).GetValue());
			break;
		}
		case ValueKind.Method:
		{
			MethodReference method = (MethodReference)source;
			this.SetValue(method.MethodPointer());
			break;
		}
		case ValueKind.String:
		case ValueKind.Array:
		case ValueKind.Boolean:
		case ValueKind.Null:
		case ValueKind.Type:
		case ValueKind.Field:
		case ValueKind.Pointer:
		case ValueKind.Reference:
		case ValueKind.Token:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
