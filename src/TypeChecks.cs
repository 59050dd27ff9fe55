using System;

internal static class TypeChecks
    {
    public static readonly Type CandidateTypeOne = typeof(object);

    public static bool IsOfGenericType(Type type)
        {
        return type.IsGenericType;
        }
    }
