using System; 
using System.Runtime.CompilerServices;

internal sealed class IntSetting : UnsupportedValue
{
    private int number;

    public int GetNumber() => 
        this.number;

    public void SetNumber(int number)
    {
        this.number = number;
    }

    public override ValueKind Kind() => 
        ValueKind.Int32;

    public override object BoxedValue() => 
        this.GetNumber();

    public override ValueBase Assign(ValueBase source)
    {
        this.Tag(source.Tag());
        ValueKind kind = source.Kind();
        if (kind != ValueKind.Int32)
        {
            throw new ArgumentOutOfRangeException();
        }
        this.SetNumber(((IntSetting) source).GetNumber());
        return this;
    }

    public override ValueBase Clone()
    {
        IntSetting copy = new IntSetting();
        copy.SetNumber(this.number);
        copy.Tag(this.Tag());
        return copy;
    }
}
