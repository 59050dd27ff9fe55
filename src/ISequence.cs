internal interface ISequence<T>
{
    Cursor<T> GetCursor();
}
