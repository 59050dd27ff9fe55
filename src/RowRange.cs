sealed class RowRange
    {
    }
