using System;
using System.Runtime.CompilerServices;

sealed class ValueCell : ValueBase
{
    /// <summary>
    /// Holds only null or a boxed value type; a reference type throws ArgumentException.
    /// </summary>
    public ValueCell(object value)
    {
        if ((value != null) && !(value is ValueType))
            throw new ArgumentException();
        this.content = value;
    }

    public object Value()
    {
        return this.content;
    }

    public void Value(object value)
    {
        if ((value != null) && !(value is ValueType))
            throw new ArgumentException();
        this.content = value;
    }

    [SpecialName]
    public override object BoxedValue()
    {
        return this.Value();
    }

    [SpecialName]
    public override void Assign(object value)
    {
        this.Value(value);
    }

    [SpecialName]
    public override ValueKind Kind()
    {
        return ValueKind.Struct;
    }

    public override ValueBase Assign(ValueBase rhs)
    {
        this.Tag(rhs.Tag());
        switch (rhs.Kind())
        {
        case ValueKind.Struct:
            if (this.Value() != null)
            {
                object other = ((ValueCell)rhs).Value();
                Type type = this.Value().GetType();
                // Copies fields into the existing box in place, so anyone else holding that box
                // sees the change. Primitive, enum, null, or incompatible values replace the box
                // instead.
                if ((other != null) && !type.IsPrimitive && !type.IsEnum && type.IsAssignableFrom(other.GetType()))
                {
                    foreach (System.Reflection.FieldInfo info in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.SetField))
                        info.SetValue(this.Value(), info.GetValue(other));
                    break;
                }
                this.Value(other);
            }
            else
            {
                this.Value(((ValueCell)rhs).Value());
            }
            break;
        case ValueKind.Object:
            // If the wrapped value is a reference type, Value(object) throws.
            this.Value(((ObjectValue)rhs).GetValue());
            break;
        default:
            this.Value(rhs.BoxedValue());
            break;
        }
        return this;
    }

    public override ValueBase Clone()
    {
        // GetObjectValue copies a boxed value type, so the clone does not share its box with this
        // cell.
        ValueCell cell = new ValueCell(RuntimeHelpers.GetObjectValue(this.content));
        cell.Tag(this.Tag());
        return cell;
    }

    private object content;
}
