/*
 * Transliterates non-ASCII characters to ASCII text through the characters table, which is keyed
 * by the high byte of each UTF-16 code unit and indexed by its low byte. ASCII characters pass
 * through untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace zalraria.utils
{
    public static partial class Unidecoder
    {
        private static readonly Dictionary<int, string[]> characters;

        public static string Unidecode(this string input, int? tempStringBuilderCapacity = null)
        {
            if (String.IsNullOrEmpty(input))
            {
                return "";
            }

            // All-ASCII input is returned as the same string without building a new one.
            if (input.All(x => x < 128))
            {
                return input;
            }

            // Starts at twice the input length unless a capacity is given.
            var output = new StringBuilder(tempStringBuilderCapacity ?? input.Length * 2);
            foreach (var c in input)
            {
                if (c < 128)
                {
                    output.Append(c);
                    continue;
                }

                int section = c >> 8; // Optimized division by 256
                int position = c % 256; // Or c & 0xFF, not sure which one is clearer

                string[] table;
                // A character whose section is not in the table is dropped from the output.
                if (characters.TryGetValue(section, out table))
                {
                    output.Append(table[position]);
                }
            }

            return output.ToString();
        }

        public static string Unidecode(this char c)
        {
            if (c < 128)
            {
                return c.ToString();
            }

            int section = c >> 8; // Optimized division by 256
            int position = c % 256; // Or c & 0xFF, not sure which one is clearer

            string[] table;
            // An unknown section gives an empty string.
            return characters.TryGetValue(section, out table) ? table[position] : "";
        }
    }
}
