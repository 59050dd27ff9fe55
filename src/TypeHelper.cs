using System;

internal static class TypeHelper
    {
    public static Type Normalize(Type type)
        {
        return type.IsByRef ? type.GetElementType() : type;
        }
    }
