/*
 * General extension methods: reading a stream into an array, parsing strings to nullable dates and
 * booleans, reading a property by name, converting pixels to EMU and de-duplicating by key.
 * AndAlso and OrElse join two lambdas into one, using ExpressionParameterReplacer to rebind the
 * second lambda's parameters to the first's so the result has a single parameter list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;

namespace zalraria.utils
{
    public static class Extensions
    {
        // Converts a Stream to a byte array.
        public static byte[] ReadToEnd(this Stream stream, int length = -1)
        {
            // An unreadable stream yields an empty array rather than an exception.
            if (!stream.CanRead) return new byte[0];
            // Without an explicit length an unseekable stream has no usable Length, so it is
            // copied whole through a MemoryStream.
            if (length == -1 && !stream.CanSeek)
            {
                using (var ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            }
            var num = length == -1 ? (int)stream.Length : length;
            var buffer = new byte[num];
            var total = 0;
            int read;
            // Read may return fewer bytes than asked, so the loop continues until the buffer is
            // full or Read returns 0; if the stream ends first the rest stays zero, e.g. length 10
            // over 4 remaining bytes gives 4 data bytes and 6 zeros.
            while (total < num && (read = stream.Read(buffer, total, num - total)) > 0)
            {
                total += read;
            }
            return buffer;
        }

        public static IEnumerable<T> ToEnumerable<T>(this IEnumerator enumerator)
        {
            while (enumerator.MoveNext())
            {
                yield return (T)enumerator.Current;
            }
        }

        // Converts a string to DateTime or returns null.
        public static DateTime? ToDateTime(this string str, CultureInfo cultureInfo = null)
        {
            if (cultureInfo == null)
            {
                cultureInfo = CultureInfo.InvariantCulture;
            }

            DateTime result;
            // Unparseable or null input gives null instead of throwing.
            return DateTime.TryParse(str, cultureInfo, DateTimeStyles.None, out result) ? result : (DateTime?)null;
        }

        // Converts a string to bool or returns null.
        public static bool? ToBoolean(this string str)
        {
            bool result;
            return bool.TryParse(str, out result) ? result : (bool?)null;
        }

        // Retrieves a Property of any type T.
        public static object GetPropertyValue<T>(this T entity, string property)
        {
            // Looks up the property on the runtime type rather than T, so a derived class's
            // property is found through a base-typed variable; an unknown name returns null.
            var p = entity.GetType().GetProperty(property);
            return p?.GetValue(entity);
        }

        // Converts pixels to EMU
        public static int PixelsToEmu(this int pixels)
        {
            // 9525 EMU per pixel, that is 914400 EMU per inch at 96 pixels per inch; 10 px gives
            // 95250.
            return (int)Math.Round(pixels * 9525m);
        }

        // CombineExpressions AND
        public static Expression<TDelegate> AndAlso<TDelegate>(this Expression<TDelegate> first, Expression<TDelegate> second)
        {
            // The second body still refers to its own parameter objects; without swapping in the
            // first lambda's, the result would use a parameter it does not declare and fail when
            // compiled.
            return Expression.Lambda<TDelegate>(
                Expression.AndAlso(first.Body
                    , new ExpressionParameterReplacer(second.Parameters, first.Parameters)
                        .Visit(second.Body)), first.Parameters);
        }

        // CombineExpressions OR
        public static Expression<TDelegate> OrElse<TDelegate>(this Expression<TDelegate> first, Expression<TDelegate> second)
        {
            return Expression.Lambda<TDelegate>(
                Expression.OrElse(first.Body
                    , new ExpressionParameterReplacer(second.Parameters, first.Parameters)
                        .Visit(second.Body)), first.Parameters);
        }

        public static IEnumerable<TSource> DistinctBy<TSource, TKey>
            (this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            foreach (var element in source)
            {
                // HashSet.Add returns false for a key already seen, so only the first element per
                // key is yielded, lazily.
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }
    }

    public class ExpressionParameterReplacer : ExpressionVisitor
    {
        public ExpressionParameterReplacer(IList<ParameterExpression> fromParameters, IList<ParameterExpression> toParameters)
        {
            ParameterReplacements = new Dictionary<ParameterExpression, ParameterExpression>();
            // Pairs parameters by position and stops at the shorter list; a parameter repeated in
            // fromParameters makes Add throw.
            for (var i = 0; i != fromParameters.Count && i != toParameters.Count; i++)
                ParameterReplacements.Add(fromParameters[i], toParameters[i]);
        }
        private IDictionary<ParameterExpression, ParameterExpression> ParameterReplacements { get; set; }
        protected override Expression VisitParameter(ParameterExpression node)
        {
            ParameterExpression replacement;
            // Parameters are matched by object identity; those without a mapping pass through
            // unchanged.
            if (ParameterReplacements.TryGetValue(node, out replacement)) node = replacement;
            return base.VisitParameter(node);
        }
    }
}
