/*
 * Converts between query-string text and typed values for a fixed set of types: string, bool,
 * char, the numeric primitives, DateTime, Guid, enums, TimeSpan, List<T> and Nullable<T>. Parsing
 * first percent-decodes the text and reads numbers with the invariant culture. Formatting writes
 * invariant-culture text and percent-escapes the result. List<T> and Nullable<T> recurse with
 * their element type, and any other type throws NotImplementedException. The generic public
 * methods take the target type from T.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace Elrolor.DataHub.Entities.Utils
{
    public static class QueryStringConverter
    {
        /// <summary>
        /// Branches on the exact type, and a null value returns null before any check.
        /// </summary>
        private static object ConvertStringToValue(Type tType, string value)
        {
            if (value == null)
            {
                return null;
            }
            // Escapes such as %20 are decoded once, before any branch. This holds for list text
            // too, before it is split.
            value = Uri.UnescapeDataString(value);
            if (tType == typeof (string))
            {
                return value;
            }
            if (tType == typeof (int))
            {
                return int.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType == typeof (double))
            {
                return double.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType == typeof (bool))
            {
                // Only "true" in any letter case or "1" yields true. Every other text, including
                // "" and "yes", yields false without throwing.
                return string.Compare(value, "true", StringComparison.InvariantCultureIgnoreCase) == 0 || value == "1";
            }
            if (tType == typeof (DateTime))
            {
                // The text must be in round-trip "O" form. Text with no offset is read as UTC.
                return DateTime.ParseExact(value, "O", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
            }
            if (tType == typeof (Guid))
            {
                // "D" means 32 hex digits in hyphenated groups with no braces. Any other layout
                // throws FormatException.
                return Guid.ParseExact(value, "D");
            }
            if (tType.IsEnum)
            {
                // Case is ignored. Enum.Parse also takes numeric text and comma-joined flag names.
                return Enum.Parse(tType, value, true);
            }
            if (tType == typeof (TimeSpan))
            {
                // Expects an ISO 8601 duration such as "PT1H30M", the same form the formatter
                // writes.
                return XmlConvert.ToTimeSpan(value);
            }
            if (tType == typeof (char))
            {
                // char.Parse accepts exactly one character and throws on any other length.
                return char.Parse(value);
            }
            if (tType == typeof (short))
            {
                return short.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType == typeof (ushort))
            {
                return ushort.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType == typeof (sbyte))
            {
                return sbyte.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType == typeof (byte))
            {
                return byte.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType == typeof (uint))
            {
                return uint.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType == typeof (long))
            {
                return long.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType == typeof (ulong))
            {
                return ulong.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType == typeof (float))
            {
                return float.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType == typeof (decimal))
            {
                return decimal.Parse(value, CultureInfo.InvariantCulture);
            }
            if (tType.IsGenericType)
            {
                var tGenericType = tType.GetGenericTypeDefinition();
                if (tGenericType == typeof (List<>))
                {
                    var tListItemType = tType.GetGenericArguments()[0];
                    // The list is created empty from the closed generic type, then filled item by
                    // item.
                    var list = (IList) Activator.CreateInstance(tType);
                    // Each piece from CommaSeparatedListParser is converted by recursion with the
                    // element type.
                    foreach (var s in CommaSeparatedListParser.Parse(value))
                    {
                        var item = ConvertStringToValue(tListItemType, s);
                        list.Add(item);
                    }
                    return list;
                }
                if (tGenericType == typeof (Nullable<>))
                {
                    // An empty value means no value, so for int? "" gives null instead of a parse
                    // error.
                    if (string.IsNullOrEmpty(value))
                    {
                        return null;
                    }
                    return ConvertStringToValue(tType.GetGenericArguments()[0], value);
                }
            }
            // Any type not handled above ends here, arrays and dictionaries included.
            throw new NotImplementedException($"Cant convert [{value}] to object of type [{tType}]");
        }

        /// <summary>
        /// A null result is replaced by default(T), so ConvertStringToValue&lt;int&gt;(null)
        /// returns 0 rather than throwing on the unboxing cast.
        /// </summary>
        public static T ConvertStringToValue<T>(string value)
        {
            object obj = ConvertStringToValue(typeof (T), value);
            if (obj == null)
            {
                obj = default(T);
            }
            return (T) obj;
        }

        /// <summary>
        /// Mirrors ConvertStringToValue. A null object becomes the empty string before any type
        /// check.
        /// </summary>
        private static string ConvertObjectToString(Type tType, object obj)
        {
            var result = string.Empty;
            if (obj == null)
            {
                return result;
            }
            if (tType == typeof (string))
            {
                result = Uri.EscapeDataString((string) obj);
            }
            else if (tType == typeof (int))
            {
                result = ((int) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (double))
            {
                result = ((double) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (bool))
            {
                // Lower-case text, which the parser reads back case-insensitively.
                result = (bool) obj ? "true" : "false";
            }
            else if (tType == typeof (DateTime))
            {
                DateTime dtTmp = (DateTime) obj;
                // An Unspecified kind is taken as Local, so "O" writes the machine's offset. For
                // example, 10:00 on a UTC+3 machine gives "...T10:00:00.0000000+03:00". A Utc
                // value ends in "Z".
                if (dtTmp.Kind == DateTimeKind.Unspecified)
                {
                    dtTmp = DateTime.SpecifyKind(dtTmp, DateTimeKind.Local);
                }
                result = dtTmp.ToString("O", CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (Guid))
            {
                result = ((Guid) obj).ToString("D");
            }
            else if (tType.IsEnum)
            {
                // Enum names come from ToString, flag combinations as "A, B" and undefined values
                // as numbers. Enum.Parse accepts all three on the way back.
                result = obj.ToString();
            }
            else if (tType == typeof (TimeSpan))
            {
                result = XmlConvert.ToString((TimeSpan) obj);
            }
            else if (tType == typeof (char))
            {
                result = obj.ToString()[0].ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (short))
            {
                result = ((short) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (ushort))
            {
                result = ((ushort) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (sbyte))
            {
                result = ((sbyte) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (byte))
            {
                result = ((byte) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (uint))
            {
                result = ((uint) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (long))
            {
                result = ((long) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (ulong))
            {
                result = ((ulong) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (float))
            {
                result = ((float) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType == typeof (decimal))
            {
                result = ((decimal) obj).ToString(CultureInfo.InvariantCulture);
            }
            else if (tType.IsGenericType)
            {
                var tGenericType = tType.GetGenericTypeDefinition();
                if (tGenericType == typeof (List<>))
                {
                    // defenition of generic type is [List<>] but object obj can contain [string, int, etc.] items
                    // so I need to do boxing and get object's type then
                    var rv = new StringBuilder();
                    // Items are formatted by their runtime type, since the element type is not
                    // read from tType.
                    var list = (IEnumerable) obj;
                    foreach (var o in list)
                    {
                        // A null item goes through the object path, which returns "" at the null
                        // check and never reaches the throw at the end of the chain.
                        var tmp = o == null ? ConvertObjectToString(typeof (object), o) : ConvertObjectToString(o.GetType(), o);
                        rv.Append(tmp);
                        rv.Append(',');
                    }
                    // Drops the trailing comma, so [1, 2] becomes "1,2". An empty list stays "".
                    if (rv.Length > 0)
                    {
                        rv = rv.Remove(rv.Length - 1, 1);
                    }
                    result = rv.ToString();
                }
                else if (tGenericType == typeof (Nullable<>))
                {
                    if (obj == null)
                    {
                        return string.Empty;
                    }
                    // A boxed Nullable<T> with a value boxes as its underlying T, so the cast in
                    // the element branch works. For example, int? 5 becomes "5".
                    result = ConvertObjectToString(tType.GetGenericArguments()[0], obj);
                }
                else
                {
                    throw new NotImplementedException($"Cant convert [{obj}], type [{tType}] to string");
                }
            }
            else
            {
                throw new NotImplementedException($"Cant convert [{obj}], type [{tType}] to string");
            }
            // Every branch that does not throw is escaped here. For example, "+03:00" becomes
            // "%2B03%3A00" and "1,2" becomes "1%2C2".
            return Uri.EscapeDataString(result);
        }

        /// <summary>
        /// Uses the static type T, not the runtime type. With T as object, a non-null value throws
        /// NotImplementedException.
        /// </summary>
        public static string ConvertObjectToString<T>(T obj)
        {
            return ConvertObjectToString(typeof (T), obj);
        }
    }
}
