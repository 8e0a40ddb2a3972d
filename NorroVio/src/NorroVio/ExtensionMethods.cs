/*
 * Supplies extensions for counting words in a string, reading an enum value's Description
 * attribute, and looking up a dictionary key with a fallback value.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace NorroVio
{
    public static class ExtensionMethods
    {
        public static int GetWordCount(this string value)
        {
            // Runs of separators produce no empty entries; for example "Hello, world!" splits into
            // Hello and world, giving 2, and an empty string gives 0.
            return value.Split(new char[] { ' ', ',', ';', '.', '!', '"', '(', ')', '?', '<', '>', '/', '&' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        public static string GetDescription(this Enum value)
        {
            try
            {
                // Reads the DescriptionAttribute from the enum field named by the value; a missing
                // attribute yields null, and its Description access throws into the catch below.
                DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(
                value.GetType().GetField(Enum.GetName(value.GetType(), value)),
                typeof(DescriptionAttribute));

                return attribute.Description;
            }
            catch (Exception)
            {
                // Falls back to the member name; Enum.GetName returns null for a value that
                // matches no named member.
                return Enum.GetName(value.GetType(), value);
            }
        }

        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            TValue value;
            // A stored default(TValue) is returned as found; defaultValue is used only when the
            // key is absent.
            return dictionary.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> defaultValueProvider)
        {
            TValue value;
            // The provider runs only on a miss, so a costly default is computed lazily, and
            // nothing is added to the dictionary.
            return dictionary.TryGetValue(key, out value) ? value : defaultValueProvider();
        }
    }
}
