sealed class ScopedKey
{
    public ScopedKey(int id, RecordKind owner)
    {
        this.id = id;
        this.owner = owner;
    }

    public RecordKind Owner()
    {
        return this.owner;
    }

    public int Id()
    {
        return this.id;
    }

    public void SetId(int id)
    {
        this.id = id;
    }

    public override bool Equals(object obj)
    {
        if (!(obj is ScopedKey))
            return false;
        return this.SameAs((ScopedKey)obj);
    }

    public bool SameAs(ScopedKey other)
    {
        return (other.id == this.id);
    }

    public static bool operator ==(ScopedKey lv1, ScopedKey lv2)
    {
        if (ReferenceEquals(lv1, null) || ReferenceEquals(lv2, null))
            return ReferenceEquals(lv1, lv2);
        return lv1.SameAs(lv2);
    }

    public static bool operator !=(ScopedKey lv1, ScopedKey lv2)
    {
        return !(lv1 == lv2);
    }

    public override int GetHashCode()
    {
        return this.id.GetHashCode();
    }

    public override string ToString()
    {
        return this.id.ToString();
    }

    private readonly RecordKind owner;
    private int id;
}
