/// <summary>
/// Holds one integer that starts at zero; SetCount stores any value unchecked.
/// </summary>
internal sealed class CountHolder
{
    private int count = 0;

    public int GetCount()
    {
        return count;
    }

    public void SetCount(int value)
    {
        count = value;
    }
}
