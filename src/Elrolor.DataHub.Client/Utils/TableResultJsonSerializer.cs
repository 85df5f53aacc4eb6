/*
 * Converts a TableResult to and from JSON shaped as one object holding the column list and the
 * rows, where each row is an array of cell texts. Serialize turns every cell into text with
 * TableColumn.FormatValue. Deserialize passes each text row to TableResult.AddRow, which parses it
 * back by column type.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

using Newtonsoft.Json;

namespace Elrolor.DataHub.Entities.Utils
{
    public class TableResultJsonSerializer
    {
        private const int BufferSize = 4096;

        public TReturn Deserialize<TReturn>(Stream stream)
        {
            var serializer = new JsonSerializer();
            // leaveOpen is true, so the caller's stream stays open after the reader is disposed.
            using (var streamReader = new StreamReader(stream, Encoding.UTF8, false, BufferSize, true))
            using (var jsonTextReader = new JsonTextReader(streamReader))
            {
                var message = serializer.Deserialize<TableMessage>(jsonTextReader);
                var table = new TableResult();
                table.Columns.AddRange(message.Columns);
                message.Rows.ForEach(table.AddRow);
                // TReturn must be TableResult, because any other type fails this cast with
                // InvalidCastException.
                return (TReturn) (object) table;
            }
        }

        public void Serialize<T>(T obj, Stream outStream)
        {
            var table = (TableResult) (object) obj;
            var message = new TableMessage
            {
                Columns = table.Columns,
                Rows = table.Rows.Select(row => row.Select(TableColumn.FormatValue).ToArray()).ToList()
            };
            var serializer = new JsonSerializer();
            // The encoding writes no byte order mark, and leaveOpen keeps outStream usable after
            // the writer flushes and is disposed.
            using (var streamWriter = new StreamWriter(outStream, new UTF8Encoding(false), BufferSize, true))
            {
                serializer.Serialize(streamWriter, message);
            }
        }

        [DataContract]
        private class TableMessage
        {
            [DataMember(Order = 1)]
            public List<TableColumn> Columns { get; set; }

            [DataMember(Order = 2)]
            public List<string[]> Rows { get; set; }
        }
    }
}
