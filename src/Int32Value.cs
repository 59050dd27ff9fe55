using System; 
using System.Runtime.CompilerServices;

internal sealed class Int32Value : UnsupportedValue
{
    private int number;

    public int GetValue() => 
        this.number;

    public void SetValue(int number)
    {
        this.number = number;
    }

    public override ValueKind Kind() => 
        ValueKind.Int32;

    public override object BoxedValue() => 
        this.GetValue();

    public override ValueBase Assign(ValueBase source)
    {
        this.Tag(source.Tag());
        ValueKind kind = source.Kind();
        if (kind != ValueKind.Int32)
        {
            throw new ArgumentOutOfRangeException();
        }
        this.SetValue(((Int32Value) source).GetValue());
        return this;
    }

    public override ValueBase Clone()
    {
        Int32Value copy = new Int32Value();
        copy.SetValue(this.number);
        copy.Tag(this.Tag());
        return copy;
    }
}
