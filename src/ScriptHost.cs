using System;
using System.Collections;
using System.Reflection;

internal sealed partial class ScriptHost
    {
    private readonly ValueStack<ValueBase> stack = new ValueStack<ValueBase>();
    private ValueBase[] methodArguments;
    private MethodSignature methodSignature;

    private ValueBase PopValue()
        {
        return stack.Pop();
        }

    private void PushValue(ValueBase value)
        {
        stack.Push(value);
        }

    private long PopIndex()
        {
        return Convert.ToInt64(Dereference(PopValue()).BoxedValue());
        }

    private static FieldInfo ResolveField(int token)
        {
        return typeof(ScriptHost).Module.ResolveField(token);
        }

    private static MethodBase ResolveMethod(int token)
        {
        return typeof(ScriptHost).Module.ResolveMethod(token);
        }

    private static Type ResolveType(int token)
        {
        return typeof(ScriptHost).Module.ResolveType(token);
        }

    private static ValueBase Dereference(ValueBase value)
        {
        ReferenceValue reference = value as ReferenceValue;
        if (reference == null)
            return value;
        return ValueConverter.ToValue(reference.GetTarget(), reference.GetDeclaredType());
        }

    private static void StoreToReference(ValueBase reference, ValueBase value)
        {
        ((ReferenceValue)reference).SetTarget(value.BoxedValue());
        }

    private static ValueBase CompareValues(ValueBase left, ValueBase right, bool isUnsigned)
        {
        object first = Dereference(left).BoxedValue();
        object second = Dereference(right).BoxedValue();
        int order;
        if (isUnsigned)
            order = unchecked((ulong)Convert.ToInt64(first)).CompareTo(unchecked((ulong)Convert.ToInt64(second)));
        else if (first != null && second != null && first.GetType() != second.GetType())
            order = Convert.ToDouble(first).CompareTo(Convert.ToDouble(second));
        else
            order = Comparer.Default.Compare(first, second);
        Int32Value result = new Int32Value();
        result.SetValue(Math.Sign(order));
        return result;
        }

    private static void StoreElement(Type elementType, object value, long index, Array array)
        {
        array.SetValue(ValueConverter.ToValue(value, elementType).BoxedValue(), index);
        }

    private void InvokeMethod(MethodBase method, bool createsObject)
        {
        ParameterInfo[] parameters = method.GetParameters();
        object[] arguments = new object[parameters.Length];
        for (int i = parameters.Length - 1; i >= 0; i--)
            arguments[i] = ValueConverter.ToValue(Dereference(PopValue()).BoxedValue(), parameters[i].ParameterType).BoxedValue();
        object result;
        Type resultType;
        if (createsObject)
            {
            result = ((ConstructorInfo)method).Invoke(arguments);
            resultType = method.DeclaringType;
            }
        else
            {
            object target = method.IsStatic ? null : Dereference(PopValue()).BoxedValue();
            result = method.Invoke(target, arguments);
            MethodInfo info = method as MethodInfo;
            resultType = info != null ? info.ReturnType : typeof(void);
            }
        if (resultType != typeof(void))
            PushValue(ValueConverter.ToValue(result, resultType));
        }

    private void ProcessType(Type type)
        {
        ValueBase value = PopValue();
        object content = Dereference(value).BoxedValue();
        if (content != null && !type.IsInstanceOfType(content))
            throw new InvalidCastException();
        PushValue(value);
        }

    private void LeaveFrame(bool discardResult)
        {
        ValueBase result = discardResult || stack.Count == 0 ? null : PopValue();
        stack.Clear();
        methodArguments = null;
        if (result != null)
            PushValue(result);
        }

    private partial struct MethodKey
        {
        public MethodKey(MethodBase method, bool flag)
            {
            this.method = method;
            this.flag = flag;
            }

        public MethodBase GetMethod()
            {
            return method;
            }

        public bool GetFlag()
            {
            return flag;
            }
        }
    }
