/*
 * Holds shared Type references and tests whether a type is List<> or any constructed List<T>.
 */
using System;

internal static class GenericTypeChecks
{
    public static readonly Type KnownType;
    public static readonly Type GenericListType = typeof(System.Collections.Generic.List<>);
    public static readonly Type ExtraType;
    public static readonly Type EnumType;

    public static bool IsGenericList(Type type)
    {
        // Checked first because GetGenericTypeDefinition throws for non-generic types; those
        // return false instead.
        if (type.IsGenericType)
        {
            return type.GetGenericTypeDefinition() == GenericListType;
        }
        return false;
    }
}
