/*
 * Converts a TableResult to and from protocol buffers through protobuf-net, which uses the
 * DataMember orders below as field numbers. The message holds the column list and rows of cell
 * messages, and each cell holds the text from TableColumn.FormatValue. A fixed four-byte length
 * prefix frames the message, so Deserialize reads exactly one table. Deserialize feeds each row's
 * texts to TableResult.AddRow to get typed values back.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

using ProtoBuf;

namespace Elrolor.DataHub.Entities.Utils
{
    public class TableResultProtobufSerializer
    {
        public TReturn Deserialize<TReturn>(Stream stream)
        {
            var message = Serializer.DeserializeWithLengthPrefix<TableMessage>(stream, PrefixStyle.Fixed32);
            var table = new TableResult();
            table.Columns.AddRange(message.Columns);
            foreach (var row in message.Rows)
            {
                // A row must have at least as many cells as there are columns, because AddRow
                // indexes the texts by column position.
                table.AddRow(row.Cells.Select(cell => cell.Value).ToList());
            }
            return (TReturn) (object) table;
        }

        public void Serialize<T>(T obj, Stream outStream)
        {
            var table = (TableResult) (object) obj;
            var message = new TableMessage
            {
                Columns = table.Columns,
                Rows = table.Rows.Select(row => new RowMessage
                {
                    Cells = row.Select(value => new CellMessage {Value = TableColumn.FormatValue(value)}).ToList()
                }).ToList()
            };
            Serializer.SerializeWithLengthPrefix(outStream, message, PrefixStyle.Fixed32);
        }

        [DataContract]
        private class TableMessage
        {
            [DataMember(Order = 1)]
            public List<TableColumn> Columns { get; set; } = new List<TableColumn>();

            /// <summary>
            /// Lists start empty because an empty repeated field is written as nothing, so a table
            /// with no rows reads back with an empty list the loop can walk.
            /// </summary>
            [DataMember(Order = 2)]
            public List<RowMessage> Rows { get; set; } = new List<RowMessage>();
        }

        [DataContract]
        private class RowMessage
        {
            [DataMember(Order = 1)]
            public List<CellMessage> Cells { get; set; } = new List<CellMessage>();
        }

        /// <summary>
        /// Ячейка: отсутствующее значение - null
        /// </summary>
        [DataContract]
        private class CellMessage
        {
            /// <summary>
            /// A null string is written with no field, so Value reads back as null, while the empty
            /// cell message still keeps the cell's position in the row.
            /// </summary>
            [DataMember(Order = 1)]
            public string Value { get; set; }
        }
    }
}
