using System;
using System.Collections.Generic;
using System.Reflection;

internal sealed partial class ScriptHost
    {
    private void StoreField(ValueBase operand)
        {
        object target;
        ValueBase reference;
        FieldInfo field;
        int token = ((Int32Value)operand).GetValue();
        field = ResolveField(token);
        ValueBase value = PopValue();
        reference = PopValue();
        if (reference.IsReference())
            target = Dereference(reference).BoxedValue();
        else
            target = reference.BoxedValue();
        if (target == null)
            throw new NullReferenceException();
        ValueBase converted = ValueConverter.ToValue(value.BoxedValue(), field.FieldType);
        field.SetValue(target, converted.BoxedValue());
        if (reference.IsReference() && target != null && target.GetType().IsValueType)
            StoreToReference(reference, ValueConverter.ToValue(target, null));
        }

    private void CompareTopValues(ValueBase operand)
        {
        ValueBase right = PopValue();
        ValueBase left = PopValue();
        PushValue(CompareValues(left, right, false));
        }

    private void LoadConstantFour(ValueBase operand)
        {
        Int32Value value = new Int32Value();
        value.SetValue(4);
        PushValue(value);
        }

    private void StoreLongElement(ValueBase operand)
        {
        object value = PopValue().BoxedValue();
        long index = PopIndex();
        Array array = (Array)PopValue().BoxedValue();
        Type elementType = array.GetType().GetElementType();
        if (elementType == typeof(long))
            {
            ValueBase converted = ValueConverter.ToValue(value, typeof(long));
            ((long[])array)[index] = (long)converted.BoxedValue();
            return;
            }
        if (elementType == typeof(ulong))
            {
            ValueBase converted = ValueConverter.ToValue(value, typeof(ulong));
            ((ulong[])array)[index] = (ulong)converted.BoxedValue();
            return;
            }
        if (elementType.IsEnum)
            {
            StoreElement(elementType, value, index, array);
            return;
            }
        StoreElement(typeof(long), value, index, array);
        }

    private void JumpToMethod(ValueBase operand)
        {
        Int32Value token = (Int32Value)operand;
        MethodBase method = ResolveMethod(token.GetValue());
        foreach (ValueBase argument in methodArguments)
            PushValue(argument);
        InvokeMethod(method, false);
        }

    private void CallMethod(ValueBase operand)
        {
        Int32Value token = (Int32Value)operand;
        MethodBase method = ResolveMethod(token.GetValue());
        InvokeMethod(method, false);
        }

    private void ConvertToByteChecked(ValueBase operand)
        {
        ValueBase value = PopValue();
        byte result;
        switch (value.Kind())
            {
            case ValueKind.Double:
                result = checked((byte)((DoubleValue)value).GetValue());
                break;
            case ValueKind.Int32:
                result = checked((byte)(uint)((Int32Value)value).GetValue());
                break;
            case ValueKind.Int64:
                result = checked((byte)(ulong)((Int64Value)value).GetValue());
                break;
            case ValueKind.Boolean:
                result = checked((byte)Convert.ToUInt64(((EnumValue)value).GetValue()));
                break;
            default:
                throw new InvalidOperationException();
            }
        Int32Value converted = new Int32Value();
        converted.SetValue(result);
        PushValue(converted);
        }

    private void ConvertToInt16(ValueBase operand)
        {
        ConvertTop(typeof(short));
        }

    private void StoreByteElement(ValueBase operand)
        {
        object value = PopValue().BoxedValue();
        long index = PopIndex();
        Array array = (Array)PopValue().BoxedValue();
        Type elementType = array.GetType().GetElementType();
        if (elementType == typeof(sbyte))
            {
            ValueBase converted = ValueConverter.ToValue(value, typeof(sbyte));
            ((sbyte[])array)[index] = (sbyte)converted.BoxedValue();
            return;
            }
        if (elementType == typeof(byte))
            {
            ValueBase converted = ValueConverter.ToValue(value, typeof(byte));
            ((byte[])array)[index] = (byte)converted.BoxedValue();
            return;
            }
        if (elementType == typeof(bool))
            {
            ValueBase converted = ValueConverter.ToValue(value, typeof(bool));
            ((bool[])array)[index] = (bool)converted.BoxedValue();
            return;
            }
        if (elementType.IsEnum)
            {
            StoreElement(elementType, value, index, array);
            return;
            }
        StoreElement(typeof(sbyte), value, index, array);
        }

    private void ConvertTop(Type type)
        {
        ValueBase value = PopValue();
        PushValue(ValueConverter.ToValue(Dereference(value).BoxedValue(), type));
        }

    private static ValueBase AddLongs(ValueBase left, ValueBase right, bool checkOverflow, bool isUnsigned)
        {
        if (!isUnsigned)
            {
            long first = ((Int64Value)left).GetValue();
            long second = ((Int64Value)right).GetValue();
            long sum;
            if (checkOverflow)
                sum = checked(first + second);
            else
                sum = first + second;
            Int64Value result = new Int64Value();
            result.SetValue(sum);
            return result;
            }
        ulong firstUnsigned = (ulong)((Int64Value)left).GetValue();
        ulong secondUnsigned = (ulong)((Int64Value)right).GetValue();
        ulong unsignedSum;
        if (checkOverflow)
            unsignedSum = checked(firstUnsigned + secondUnsigned);
        else
            unsignedSum = firstUnsigned + secondUnsigned;
        Int64Value unsignedResult = new Int64Value();
        unsignedResult.SetValue((long)unsignedSum);
        return unsignedResult;
        }

    private void ProcessTypeOperand(ValueBase operand)
        {
        int token = ((Int32Value)operand).GetValue();
        Type type = ResolveType(token);
        ProcessType(type);
        }

    private ValueBase[] BuildArguments(object[] values)
        {
        ParamInfo[] parameters = methodSignature.GetParameters();
        int count = parameters.Length;
        ValueBase[] arguments = new ValueBase[count];
        for (int i = 0; i < count; i++)
            {
            object value = values[i];
            Type parameterType = ResolveType(parameters[i].TypeToken());
            Type valueType;
            Type normalized = TypeHelper.Normalize(parameterType);
            if (normalized == typeof(object) || normalized.IsGenericType)
                valueType = parameterType;
            else
                valueType = value != null ? value.GetType() : parameterType;
            if (value != null && !parameterType.IsAssignableFrom(valueType) && parameterType.IsByRef && !parameterType.GetElementType().IsAssignableFrom(valueType))
                throw new ArgumentException(string.Format(Strings.GetString(-261096947), valueType, parameterType));
            arguments[i] = ValueConverter.ToValue(value, valueType);
            }
        if (methodSignature.GetHasThis())
            {
            Type declaringType = ResolveType(methodSignature.GetToken());
            if (declaringType.IsValueType)
                {
                ReferenceHolder holder = new ReferenceHolder();
                holder.Target(arguments[0]);
                arguments[0] = holder;
                }
            }
        for (int i = 0; i < count; i++)
            {
            if (parameters[i].IsByRef())
                {
                ReferenceHolder holder = new ReferenceHolder();
                holder.Target(arguments[i]);
                arguments[i] = holder;
                }
            }
        return arguments;
        }

    private void ConvertToSByte(ValueBase operand)
        {
        ConvertTop(typeof(sbyte));
        }

    private void ConvertToUInt64Checked(ValueBase operand)
        {
        ValueBase value = PopValue();
        long result;
        switch (value.Kind())
            {
            case ValueKind.Double:
                result = checked((long)((DoubleValue)value).GetValue());
                break;
            case ValueKind.Int32:
                result = checked((uint)((Int32Value)value).GetValue());
                break;
            case ValueKind.Int64:
                result = checked((long)(ulong)((Int64Value)value).GetValue());
                break;
            case ValueKind.Boolean:
                result = checked((long)Convert.ToUInt64(((EnumValue)value).GetValue()));
                break;
            default:
                throw new InvalidOperationException();
            }
        Int64Value converted = new Int64Value();
        converted.SetValue(result);
        PushValue(converted);
        }

    private void PushOperand(ValueBase operand)
        {
        PushValue(operand);
        }

    private void ExecuteReturn(ValueBase operand)
        {
        LeaveFrame(false);
        }

    private sealed class KeyedComparer<T> : IComparer<KeyValuePair<int, T>>
        {
        private readonly Comparison<T> comparison;

        public KeyedComparer(Comparison<T> comparison)
            {
            this.comparison = comparison;
            }

        public int Compare(KeyValuePair<int, T> x, KeyValuePair<int, T> y)
            {
            int result = comparison(x.Value, y.Value);
            if (result == 0)
                return y.Key.CompareTo(x.Key);
            return result;
            }
        }

    private sealed class DelegateBinding
        {
        public ScopedKey Source;
        public StackAction Handler;

        public DelegateBinding(ScopedKey source, StackAction handler)
            {
            Source = source;
            Handler = handler;
            }
        }

    private partial struct MethodKey : IEquatable<MethodKey>
        {
        private MethodBase method;
        private bool flag;

        public override int GetHashCode()
            {
            return GetMethod().GetHashCode() ^ GetFlag().GetHashCode();
            }

        public override bool Equals(object obj)
            {
            if (obj is MethodKey)
                return Equals((MethodKey)obj);
            return false;
            }

        public bool Equals(MethodKey other)
            {
            if (!ReferenceEquals(GetMethod(), other.GetMethod()))
                return false;
            return GetFlag() == other.GetFlag();
            }
        }

    private struct EnabledFlag
        {
        public bool enabled;
        }

    private sealed class LayoutInfo
        {
        private uint flags;
        private object state;
        }

    private delegate object ObjectInvoker(object target, object[] arguments);

    private delegate void StackAction(ValueBase value);

    private sealed class NameTypePair
        {
        private string name;
        private Type type;
        }
    }
