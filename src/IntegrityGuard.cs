using System.IO;

internal static class IntegrityGuard
{
    internal static long ComputeIntegrityHash()
    {
        long hash = -3750763034362895579L;
        foreach (byte value in File.ReadAllBytes(typeof(IntegrityGuard).Assembly.Location))
            hash = (hash ^ value) * 1099511628211L;
        return hash;
    }
}
