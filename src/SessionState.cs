/// <summary>
/// Keeps two flags that start false, plus a title and ItemModel references that stay null until
/// set, each behind a get/set pair that checks nothing. Fetch, which overrides Source, always
/// returns Handle.Session regardless of this state.
/// </summary>
internal sealed class SessionState : Source
{
    private bool enabled = false;
    private bool visible = false;
    private ItemModel owner;
    private string title;
    private ItemModel[] items;
    private ItemModel[] history;
    private ItemModel parent;

    public bool GetEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    public bool GetVisible()
    {
        return visible;
    }

    public void SetVisible(bool value)
    {
        visible = value;
    }

    public ItemModel GetOwner()
    {
        return owner;
    }

    public void SetOwner(ItemModel value)
    {
        owner = value;
    }

    public string GetTitle()
    {
        return title;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    public ItemModel[] GetItems()
    {
        return items;
    }

    /// <summary>
    /// Only the array reference is stored, so later writes to the caller's array show through
    /// GetItems; SetHistory behaves the same.
    /// </summary>
    public void SetItems(ItemModel[] value)
    {
        items = value;
    }

    public ItemModel[] GetHistory()
    {
        return history;
    }

    public void SetHistory(ItemModel[] value)
    {
        history = value;
    }

    public ItemModel GetParent()
    {
        return parent;
    }

    public void SetParent(ItemModel value)
    {
        parent = value;
    }

    public override Handle Fetch()
    {
        return Handle.Session;
    }
}
