using System;

internal static class ValueConverter
    {
    public static ValueBase ToValue(object value, Type type)
        {
        if (type == null)
            type = value != null ? value.GetType() : typeof(object);
        type = TypeHelper.Normalize(type);
        if (type.IsEnum)
            return new EnumValue((Enum)Enum.ToObject(type, value ?? 0));
        ValueBase result;
        switch (Type.GetTypeCode(type))
            {
            case TypeCode.Boolean:
                result = new BoolValue();
                break;
            case TypeCode.SByte:
                result = new SByteValue();
                break;
            case TypeCode.Byte:
                result = new ByteValue();
                break;
            case TypeCode.Int16:
                result = new Int16Value();
                break;
            case TypeCode.UInt16:
                result = new UInt16Value();
                break;
            case TypeCode.Int32:
                Int32Value number = new Int32Value();
                number.SetValue(Convert.ToInt32(value));
                return number;
            case TypeCode.Int64:
                result = new Int64Value();
                break;
            case TypeCode.UInt64:
                result = new UInt64Value();
                break;
            case TypeCode.Single:
                result = new FloatValue();
                break;
            case TypeCode.Double:
                result = new DoubleValue();
                break;
            case TypeCode.Decimal:
                result = new DecimalValue();
                break;
            case TypeCode.String:
                result = new StringValue();
                break;
            default:
                if (type == typeof(IntPtr))
                    result = new IntPtrValue();
                else if (type == typeof(UIntPtr))
                    result = new NativeUIntValue();
                else if (type.IsPrimitive && value != null)
                    return new ValueCell(Convert.ChangeType(value, type));
                else if (type.IsValueType)
                    return new ValueCell(value ?? Activator.CreateInstance(type));
                else
                    result = new ObjectValue();
                break;
            }
        result.Assign(value);
        return result;
        }
    }
