sealed class ScopedKey
{
    public ScopedKey(int id, RecordKind kind)
    {
        this.id = id;
        this.kind = kind;
    }

    public RecordKind Kind()
    {
        return this.kind;
    }

    public int Id()
    {
        return this.id;
    }

    /// <summary>
    /// Changing the id changes the hash code, so a key must not be changed while it sits in a
    /// hashed collection.
    /// </summary>
    public void SetId(int id)
    {
        this.id = id;
    }

    /// <summary>
    /// Equality, ==, and GetHashCode use only the id. Kind is ignored, so keys of different kinds
    /// with the same id are equal.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (!(obj is ScopedKey))
            return false;
        return this.SameAs((ScopedKey)obj);
    }

    /// <summary>
    /// other must not be null; the null cases are handled only in operator ==.
    /// </summary>
    public bool SameAs(ScopedKey other)
    {
        return (other.id == this.id);
    }

    public static bool operator ==(ScopedKey left, ScopedKey right)
    {
        if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            return ReferenceEquals(left, right);
        return left.SameAs(right);
    }

    public static bool operator !=(ScopedKey left, ScopedKey right)
    {
        return !(left == right);
    }

    public override int GetHashCode()
    {
        return this.id.GetHashCode();
    }

    public override string ToString()
    {
        return this.id.ToString();
    }

    private readonly RecordKind kind;
    private int id;
}
