using System.Diagnostics;
using System.Runtime.CompilerServices;

internal sealed class DebugLogger
{
    [Conditional("DEBUG")]
    public static void Log(string message)
    {
    }
}
