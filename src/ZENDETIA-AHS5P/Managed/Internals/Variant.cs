internal sealed class Variant
    {
    }
