using System;
using System.Runtime.CompilerServices;

internal sealed class ObjectValue : ValueBase
{
    private object value;

    public object GetValue() => 
        this.value;

    public void SetValue(object value)
    {
        this.value = value;
    }

    public override object BoxedValue() => 
        this.GetValue();

    public override void Assign(object value)
    {
        this.SetValue(value);
    }

    public override ValueKind Kind() => 
        ValueKind.Object;

    public override ValueBase Assign(ValueBase source)
    {
        this.Tag(source.Tag());
        this.SetValue(source.BoxedValue());
        return this;
    }

    public override ValueBase Clone()
    {
        ObjectValue copy = new ObjectValue();
        copy.SetValue(this.value);
        copy.Tag(this.Tag());
        return copy;
    }
}
