/*
 * Base for class-based enumerations: each instance holds an int Value and texts, GetAll collects
 * instances by reflection and FromValue looks one up by Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Syvaza.Core.Enumerations
{
    public abstract class Enumeration
    {
        public int Value { get; private set; }
        public string DisplayName { get; private set; }
        public string Description { get; private set; }
        public string Result { get; private set; }

        protected Enumeration(int value, string displayName, string description = "", string result = "")
        {
            Value = value;
            DisplayName = displayName;
            Description = description;
            Result = result;
        }

        /// <summary>
        /// Reads only public static fields declared on T itself; properties and fields inherited
        /// from a base type are not returned, and each call reflects again.
        /// </summary>
        public static IEnumerable<T> GetAll<T>() where T : Enumeration
        {
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(f => typeof(T).IsAssignableFrom(f.FieldType))
                .Select(f => (T)f.GetValue(null));
        }

        /// <summary>
        /// Returns the first match; a null value matches nothing, so FromValue&lt;T&gt;(null)
        /// throws ArgumentOutOfRangeException, as does any number with no matching field.
        /// </summary>
        public static T FromValue<T>(int? value) where T : Enumeration
        {
            var item = GetAll<T>().FirstOrDefault(x => x.Value == value);
            if (item == null)
                throw new ArgumentOutOfRangeException(nameof(value), value, $"'{value}' is not a valid value of {typeof(T).Name}");
            return item;
        }

        public static explicit operator int(Enumeration item)
        {
            return item.Value;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
