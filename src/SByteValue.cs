using System;

internal sealed class SByteValue : ValueBase
{
	private sbyte value;

	public sbyte GetValue()
	{
		return this.value;
	}

	public void SetValue(sbyte value)
	{
		this.value = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override object BoxedValue()
	{
		return this.GetValue();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void Assign(object value)
	{
		if (value is byte)
		{
			this.SetValue((sbyte)(byte)value);
			return;
		}
		if (value is short)
		{
			this.SetValue((sbyte)(short)value);
			return;
		}
		if (value is int)
		{
			this.SetValue((sbyte)(int)value);
			return;
		}
		if (value is long)
		{
			this.SetValue((sbyte)(long)value);
			return;
		}
		if (value is ushort)
		{
			this.SetValue((sbyte)(ushort)value);
			return;
		}
		if (value is uint)
		{
			this.SetValue((sbyte)(uint)value);
			return;
		}
		if (value is ulong)
		{
			this.SetValue((sbyte)(ulong)value);
			return;
		}
		if (value is float)
		{
			this.SetValue((sbyte)(float)value);
			return;
		}
		if (value is double)
		{
			this.SetValue((sbyte)(double)value);
			return;
		}
		this.SetValue(Convert.ToSByte(value));
	}

	public override ValueBase Clone()
	{
		SByteValue clone = new SByteValue();
		clone.SetValue(this.value);
		clone.Tag(base.Tag());
		return clone;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.SByte;
	}

	public override ValueBase Assign(ValueBase source)
	{
		this.Tag(source.Tag());
		switch (source.Kind())
		{
		default:
			throw new ArgumentOutOfRangeException();
		case ValueKind.Boolean:
		{
			this.SetValue(Convert.ToSByte(((BoolValue)source).GetValue()));
			break;
		}
		case ValueKind.SByte:
		{
			this.SetValue(((SByteValue)source).GetValue());
			break;
		}
		case ValueKind.Enum:
		{
			this.SetValue(Convert.ToSByte(((EnumValue)source).GetValue()));
			break;
		}
		case ValueKind.Byte:
		{
			this.SetValue((sbyte)((ByteValue)source).GetValue());
			break;
		}
		case ValueKind.Int16:
		{
			this.SetValue((sbyte)((Int16Value)source).GetValue());
			break;
		}
		case ValueKind.Int32:
		{
			this.SetValue((sbyte)((Int32Value)source).GetValue());
			break;
		}
		case ValueKind.UInt16:
		{
			this.SetValue((sbyte)((UInt16Value)source).GetValue());
			break;
		}
		case ValueKind.Decimal:
		{
			this.SetValue((sbyte)((DecimalValue)source).GetValue());
			break;
		}
		case ValueKind.Int64:
		{
			this.SetValue((sbyte)((Int64Value)source).GetValue());
			break;
		}
		case ValueKind.UInt64:
		{
			this.SetValue((sbyte)((UInt64Value)source).GetValue());
			break;
		}
		case ValueKind.Object:
		{
			this.SetValue(Convert.ToSByte(((ObjectValue)source).GetValue()));
			break;
		}
		case ValueKind.IntPtr:
		{
			this.SetValue((sbyte)(int)((IntPtrValue)source).GetValue());
			break;
		}
		case ValueKind.Single:
		{
			this.SetValue((sbyte)((FloatValue)source).GetValue());
			break;
		}
		case ValueKind.Double:
		{
			this.SetValue((sbyte)((DoubleValue)source).GetValue());
			break;
		}
		case ValueKind.String:
		case ValueKind.Array:
		case ValueKind.Null:
		case ValueKind.Type:
		case ValueKind.Field:
		case ValueKind.Pointer:
		case ValueKind.Reference:
		case ValueKind.Token:
		case ValueKind.Method:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
