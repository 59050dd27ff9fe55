internal interface Cursor<T> : IItem
{
    T Current();

    void Close();
}
