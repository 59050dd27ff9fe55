using System.Collections.Generic;

internal sealed class TextLookup : Dictionary<string, string>
{
}
