/*
 * Round-trips a two-row table through the JSON, XML and protobuf serializers and checks that
 * column names and types, cell values and cell runtime types survive; an empty table is
 * round-tripped too. It then checks that list query values survive the server's unescaping, and
 * that Dump masks passwords.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.AccountService.Contracts;
using Elrolor.DataHub.Entities.ReutersService.Contracts;
using Elrolor.DataHub.Entities.Utils;

using Xunit;

namespace Elrolor.DataHub.Tests
{
    /// <summary>
    /// TableResult through the three model serializers, list query values and Dump
    /// </summary>
    public class SerializationTests
    {
        /// <summary>
        /// Each yielded array is one argument list for the MemberData theory, so each serializer
        /// runs the whole round trip once.
        /// </summary>
        public static IEnumerable<object[]> Serializers()
        {
            yield return new object[] {new JsonModelSerializer()};
            yield return new object[] {new XmlModelSerializer()};
            yield return new object[] {new ProtobufModelSerializer()};
        }

        [Theory]
        [MemberData(nameof(Serializers))]
        public void TableComesBackEqual(IModelSerializer serializer)
        {
            var table = new TableResult();
            // One cell per column type, each holding an edge value such as a type's minimum or
            // maximum, or text with characters XML must escape.
            var first = new object[]
            {
                "text with <xml> & \"quotes\"", (byte) 255, (sbyte) -128, int.MinValue, long.MaxValue, uint.MaxValue, ulong.MaxValue,
                1.5f, 0.1d, true, new DateTime(2026, 12, 10, 14, 57, 53, DateTimeKind.Utc), 79228162514264337593543950335m,
                (short) -32768, (ushort) 65535, Guid.NewGuid()
            };
            var types = new[]
            {
                TableColumnType.String, TableColumnType.Byte, TableColumnType.SByte, TableColumnType.Int32, TableColumnType.Int64,
                TableColumnType.UInt32, TableColumnType.UInt64, TableColumnType.Single, TableColumnType.Double, TableColumnType.Bool,
                TableColumnType.DateTime, TableColumnType.Decimal, TableColumnType.Short, TableColumnType.UShort, TableColumnType.Guid
            };
            for (var i = 0; i < types.Length; i++)
            {
                table.Columns.Add(new TableColumn {Name = "c" + i, Type = types[i]});
            }
            // The second row is a shallow copy of the first with an empty string in the first cell
            // and a null in the Int32 cell, so both empty text and missing values must round-trip.
            var second = (object[]) first.Clone();
            second[0] = string.Empty;
            second[3] = null;
            table.Rows.Add(first);
            table.Rows.Add(second);

            foreach (var original in new[] {table, new TableResult()})
            {
                var stream = new MemoryStream();
                serializer.Serialize(original, stream);
                // Rewinding is needed because writing left the position at the end, where
                // Deserialize would read nothing.
                stream.Position = 0;
                var copy = serializer.Deserialize<TableResult>(stream);

                // CanRead turns false once a MemoryStream is closed, so this catches a serializer
                // that disposes the stream it was given.
                Assert.True(stream.CanRead, "the serializer left the stream open");
                Assert.Equal(original.Columns.ConvertAll(c => c.Name + ":" + c.Type), copy.Columns.ConvertAll(c => c.Name + ":" + c.Type));
                Assert.Equal(original.Rows.Count, copy.Rows.Count);
                for (var row = 0; row < original.Rows.Count; row++)
                {
                    Assert.Equal(original.Rows[row], copy.Rows[row]);
                    // Runtime types are compared as well, so each cell must come back as the same
                    // CLR type it went in as; null cells give null on both sides.
                    Assert.Equal(Array.ConvertAll(original.Rows[row], v => v?.GetType()), Array.ConvertAll(copy.Rows[row], v => v?.GetType()));
                }
            }
        }

        [Fact]
        public void ListQueryValueComesBackAfterTheServerUnescapesIt()
        {
            // The list is turned into query-string text, unescaped with Uri.UnescapeDataString as
            // a server would before parsing, and must parse back to the same items; an empty list
            // must give an empty list.
            var sent = QueryStringConverter.ConvertObjectToString(new List<int> {1, 2, 3});
            var empty = QueryStringConverter.ConvertObjectToString(new List<int>());

            Assert.Equal(new[] {1, 2, 3}, QueryStringConverter.ConvertStringToValue<List<int>>(Uri.UnescapeDataString(sent)));
            Assert.Empty(QueryStringConverter.ConvertStringToValue<List<int>>(Uri.UnescapeDataString(empty)));
        }

        [Fact]
        public void RequestDumpListsItsValuesButNoPassword()
        {
            var sb = new StringBuilder();

            // Dump appends name=value pairs separated by ¤; unset properties appear with nothing
            // after '=', and each password field is written as *** whatever its value.
            new LoginRequest {login = "demo", password = "secret"}.Dump(sb);
            sb.Append('|');
            new EndOfDayRequest {code = "SBER.MM", reuters_login = "r", reuters_password = "secret"}.Dump(sb);
            sb.Append('|');
            new FintoolRefDataRequest {ISIN = "RU000A0JX0J2", reuters_login = "r", reuters_password = "secret"}.Dump(sb);

            Assert.Equal("login=demo¤password=***|code=SBER.MM¤fields=¤tradeSite=¤is_original_fields=¤reuters_login=r¤reuters_password=***|"
                         + "ISIN=RU000A0JX0J2¤fields=¤is_original_fields=¤reuters_login=r¤reuters_password=***", sb.ToString());
        }
    }
}
