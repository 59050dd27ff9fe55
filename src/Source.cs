internal abstract class Source
{
    public abstract Handle Fetch();
}
