/*
 * Stores and reads byte-keyed dictionary entries using enum keys converted by Convert.ToByte.
 */
using System;
using System.Collections.Generic;

internal static class EnumDictionaryExtensions
{
    public static void SetEnumEntry<T>(this Dictionary<byte, object> dictionary, Enum key, T value)
    {
        // Add throws if the key already exists.
        dictionary.Add(Convert.ToByte(key), value);
    }

    public static T GetEnumEntry<T>(this Dictionary<byte, object> dictionary, Enum key)
    {
        return (T)dictionary[Convert.ToByte(key)];
    }
}
