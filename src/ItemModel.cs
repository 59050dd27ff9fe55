internal sealed class ItemModel
    {
    private Variant value;
    private int index;
    private Source owner;

    public Variant Value()
        {
        return value;
        }

    public void Value(Variant value)
        {
        this.value = value;
        }

    public int Index()
        {
        return index;
        }

    public void Index(int index)
        {
        this.index = index;
        }

    public Source Owner()
        {
        return owner;
        }

    public void Owner(Source owner)
        {
        this.owner = owner;
        }
    }
