/*
 * Extension methods that append one request parameter's value as text to a StringBuilder,
 * formatting numbers and other structs in the invariant culture. A null string, nullable, list or
 * dictionary appends nothing, and so does an empty list or dictionary. The caller's "name=" prefix
 * is then followed by nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Elrolor.DataHub.Entities
{
    /// <summary>
    /// Запись значений параметров запроса в текст (ISupportDump)
    /// </summary>
    public static class DumpExtensions
    {
        public static void Dump(this string value, StringBuilder outSb)
        {
            outSb.Append(value);
        }

        /// <summary>
        /// Пароль: вместо значения пишется ***, null не пишется
        /// </summary>
        public static void DumpMasked(this string value, StringBuilder outSb)
        {
            // An empty string counts as present and still writes ***.
            if (value != null)
            {
                outSb.Append("***");
            }
        }

        public static void Dump<T>(this T value, StringBuilder outSb) where T : struct
        {
            // Invariant culture keeps output fixed, so 2.5 is always written as "2.5" whatever the
            // current culture.
            outSb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        public static void Dump<T>(this T? value, StringBuilder outSb) where T : struct
        {
            if (value.HasValue)
            {
                value.Value.Dump(outSb);
            }
        }

        public static void Dump<T>(this List<T> value, StringBuilder outSb)
        {
            if (value != null)
            {
                // Items are joined with commas, so a list of 1 and 2.5 gives "1,2.5".
                outSb.Append(string.Join(",", value.Select(item => Convert.ToString(item, CultureInfo.InvariantCulture))));
            }
        }

        public static void Dump(this Dictionary<string, string> value, StringBuilder outSb)
        {
            if (value != null)
            {
                // Pairs come out as key=value in the dictionary's enumeration order, for example
                // "a=1,b=2".
                outSb.Append(string.Join(",", value.Select(pair => pair.Key + "=" + pair.Value)));
            }
        }
    }
}
